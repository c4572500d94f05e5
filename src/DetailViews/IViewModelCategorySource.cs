/*
 * Change tracking split by category, plus DetectingChanges and Validated events and the last
 * validation result.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews
{
    public interface IViewModelCategorySource : IChangeable, ICommandViewModel
    {
        bool GetHasChanges(string category);

        event EventHandler DetectingChanges;

        event EventHandler Validated;

        ValidationResult LastValidationResult { get; }
    }
}
