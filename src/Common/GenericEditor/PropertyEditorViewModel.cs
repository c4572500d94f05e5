/*
 * Builds the navigation model for the multi-page property editor: a single nav group carrying the
 * caption, plus a nav item and a linked page for each properties view model, in list order. Every
 * page's state change triggers Update, and the editor reports a change whenever any page has one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Controls.NavBar;
using Garvanex.Shell.Helpers;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    /// <summary>
    /// Navigation.
    /// </summary>
    public class PropertyEditorViewModel : MultiPageViewModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="caption">Caption of the navigation group.</param>
        /// <param name="propertiesViewModels">Properties shown, one page each.</param>
        public PropertyEditorViewModel(string caption, IList<PropertiesViewModel> propertiesViewModels)
        {
            // items and groups
            Groups.Add(
                new NavBarGroupViewModel
                {
                    Image = ImageHelper.GetImage16(ImageType.Azure),
                    Text = caption
                });

            // index is both the nav item's Value and its position in Items and Pages. For example,
            // the third view model gets Value 2 and Items[2].
            var index = 0;
            foreach (var propertiesViewModel in propertiesViewModels)
            {
                Items.Add(
                    new NavBarItemViewModel
                    {
                        Text = propertiesViewModel.Caption,
                        Image = Garvanex.Controls.UiGlobals.ImageStore16[ImageType.Azure],
                        Group = Groups[0],
                        Value = index
                    });

                Pages.Add(
                    new PropertyEditorPageViewModel(this, propertiesViewModel)
                    {
                        NavBarItem = Items[index]
                    });

                index++;
            }

            // Subscribes only after all pages exist, so Update never runs while the page list is
            // still being built.
            foreach (var pageViewModel in Pages)
            {
                pageViewModel.StateChanged += PageViewModel_StateChanged;
            }

            // The editor's changed state is derived from its pages rather than stored.
            RegisterGetIsChangedDelegate(() => Pages.Any(x => x.IsChanged));
        }

        private void PageViewModel_StateChanged(object sender, EventArgs e)
        {
            Update();
        }
    }
}
