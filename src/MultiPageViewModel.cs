using System;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Controls.NavBar;

namespace Garvanex.Shell.Views
{
    /// <summary>
    /// The view model of a MultiPageView: the navigation groups and items, and one page view model
    /// per item (Pages[i].NavBarItem is the item that selects it). Load, Save and RequestSave go
    /// through every page; the view model counts as changed while a page is changed, and its
    /// validation holds the broken rules of all pages.
    /// </summary>
    public class MultiPageViewModel : ChangeableViewModel
    {
        private int _activePageIndex = -1;
        private int _activeItemIndex = -1;

        public MultiPageViewModel()
        {
            // Pages that a subclass did not register as sub-models still make the whole view model
            // changed.
            RegisterGetIsChangedDelegate(IsAnyPageChanged);
        }

        /// <summary>
        /// Raised at the start of Load, before the pages load; a handler may still rebuild the
        /// pages and items.
        /// </summary>
        public event EventHandler Loading;

        /// <summary>
        /// Raised at the end of Load, after the pages loaded and the changes were reset.
        /// </summary>
        public event EventHandler Loaded;

        [NotifyPropertyChanged(false)]
        public List<NavBarGroupViewModel> Groups { get; } = new List<NavBarGroupViewModel>();

        [NotifyPropertyChanged(false)]
        public List<NavBarItemViewModel> Items { get; } = new List<NavBarItemViewModel>();

        [NotifyPropertyChanged(false)]
        public List<PageViewModel> Pages { get; } = new List<PageViewModel>();

        /// <summary>
        /// The index in Pages of the shown page, -1 when none is shown. Setting it also moves
        /// ActiveItemIndex to that page's navigation item.
        /// </summary>
        public int ActivePageIndex
        {
            get => _activePageIndex;
            set
            {
                if (!SetField(ref _activePageIndex, value))
                {
                    return;
                }

                var page = value >= 0 && value < Pages.Count ? Pages[value] : null;
                ActiveItemIndex = page?.NavBarItem != null ? Items.IndexOf(page.NavBarItem) : -1;
            }
        }

        /// <summary>
        /// The index in Items of the shown page's navigation item, -1 when none is shown.
        /// </summary>
        public int ActiveItemIndex
        {
            get => _activeItemIndex;
            private set => SetField(ref _activeItemIndex, value);
        }

        /// <summary>
        /// Raises Loading, loads every page, makes the loaded values the unchanged state and raises
        /// Loaded.
        /// </summary>
        public virtual void Load()
        {
            SuspendUpdates();
            try
            {
                Loading?.Invoke(this, EventArgs.Empty);
                foreach (var page in Pages.ToArray())
                {
                    page.Load();
                }

                foreach (var page in Pages.ToArray())
                {
                    page.ResetChanges();
                }

                ResetChanges();
            }
            finally
            {
                ResumeUpdates();
            }

            Loaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes every page back.
        /// </summary>
        public virtual void Save()
        {
            foreach (var page in Pages.ToArray())
            {
                page.Save();
            }
        }

        /// <summary>
        /// Asks the pages in turn whether they may be saved; false as soon as one refuses.
        /// </summary>
        public virtual bool RequestSave()
        {
            return Pages.ToArray().All(x => x.RequestSave());
        }

        /// <summary>
        /// Commits what Save wrote; true when it succeeded. The pages write their values in Save, so
        /// there is nothing more to do here unless a subclass sends them on.
        /// </summary>
        public virtual bool Apply()
        {
            return true;
        }

        /// <summary>
        /// Runs when the dialog is left without saving. The pages' edits stay in the pages and are
        /// dropped with them.
        /// </summary>
        public virtual void Cancel()
        {
        }

        /// <summary>
        /// Runs when the dialog closes (result: whether it was accepted); false keeps it open.
        /// </summary>
        public virtual bool Closing(bool result)
        {
            return true;
        }

        /// <summary>
        /// Shows the errors on the pages as well and brings up the first page with a broken rule.
        /// </summary>
        public override void RaiseValidationError()
        {
            base.RaiseValidationError();
            var firstInvalid = -1;
            for (var i = 0; i < Pages.Count; i++)
            {
                var page = Pages[i];
                if (page.LastValidationResult == null || page.LastValidationResult.ValidationErrors.Count == 0)
                {
                    continue;
                }

                page.RaiseValidationError();
                if (firstInvalid < 0 && !page.IsValid && (page.NavBarItem == null || page.NavBarItem.IsVisible))
                {
                    firstInvalid = i;
                }
            }

            if (firstInvalid >= 0 && (ActivePageIndex < 0 || ActivePageIndex >= Pages.Count || Pages[ActivePageIndex].IsValid))
            {
                ActivePageIndex = firstInvalid;
            }
        }

        /// <summary>
        /// The own rules and those of the sub-models, plus the rules of every page that is not a
        /// sub-model.
        /// </summary>
        protected override ValidationResult DoValidation(bool force)
        {
            var validated = new HashSet<PageViewModel>();
            EventHandler onValidated = (sender, e) => validated.Add((PageViewModel)sender);
            var pages = Pages.ToArray();
            foreach (var page in pages)
            {
                page.Validated += onValidated;
            }

            ValidationResult result;
            try
            {
                result = base.DoValidation(force);
            }
            finally
            {
                foreach (var page in pages)
                {
                    page.Validated -= onValidated;
                }
            }

            foreach (var page in pages)
            {
                if (validated.Contains(page) || !page.CanValidate)
                {
                    continue;
                }

                page.Validate();
                foreach (var error in page.LastValidationResult.ValidationErrors)
                {
                    result.ValidationErrors.Add(error);
                }
            }

            return result;
        }

        private bool IsAnyPageChanged()
        {
            var changed = false;
            foreach (var page in Pages.ToArray())
            {
                page.DetectChanges();
                changed |= page.IsChanged;
            }

            return changed;
        }
    }
}
