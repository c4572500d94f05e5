/*
 * Dialog view model contract for editing server objects through pages keyed by PageViewType, with
 * OK, Cancel and Apply commands. Pages are registered through InitializePages, ActiveViewType
 * selects the current one, and ApplyChanges, Validate, GetHasChanges and the change events report
 * on the pages as a whole. It also offers related-item actions, a cancellation token and a list of
 * callbacks in OnApply.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.DetailViews
{
    public interface ICscObjectViewModel : IDialogViewModel, ICsObjectEditor, ICsObjectEditorProvider, IResourceContextProvider,
                                           IViewModelCategorySource, IChangeable
    {
        PageViewModelInfos PageViewModelInfos { get; }
        PageViewType ActiveViewType { get; set; }
        Csc.Infrastructure.Bindings.Commands.ICommand OkCommand { get; }
        Csc.Infrastructure.Bindings.Commands.ICommand CancelCommand { get; }
        Csc.Infrastructure.Bindings.Commands.ICommand ApplyCommand { get; }
        /// <summary>
        /// Objects is a list, so one dialog may cover several server objects.
        /// </summary>
        IList<ICSObject> Objects { get; }
        CancellationToken CancellationToken { get; }
        bool ShowRelatedItems { get; }
        IList<System.Action> OnApply { get; }
        event EventHandler ActiveViewChanged;
        bool ApplyChanges(bool reload);
        event EventHandler ChangesApplied;
        string GetDisplayName();
        bool GetHasChanges(string category);
        IList<UserAction> GetRelatedItemsActions();
        /// <summary>
        /// Pages arrive as a dictionary, so each PageViewType maps to at most one page.
        /// </summary>
        void InitializePages(IDictionary<PageViewType, ICscPageViewModel> pages);
        event EventHandler IsChangedChanged;
        void ReloadObject();
        bool Validate();
        void ReloadPages();
    }
}
