/*
 * Object editor contract combining the editor, context, category and change-tracking interfaces,
 * adding the object type, a clone of the object and a DatabaseUpdated event.
 */
using System;
using CentralServer;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews
{
    public interface ICSObjectViewModel : ICscObjectViewModel, ICsObjectEditor, ICsObjectEditorProvider, IResourceContextProvider,
                                          IViewModelCategorySource, IChangeable
    {
        CSObjectTypes CsObjectType { get; }
        ICSObject CsObjectClone { get; }
        event EventHandler<DatabaseUpdatedEventArgs> DatabaseUpdated;
    }

    /// <summary>
    /// Takes a configuration dictionary keyed by string name.
    /// </summary>
    interface IConfigurationMapUpdater
    {
        void Update(System.Collections.Generic.IDictionary<string, object> configuration);
    }
}
