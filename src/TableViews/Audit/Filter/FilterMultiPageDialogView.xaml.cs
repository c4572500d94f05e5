/*
 * Dialog wrapper that hosts a FilterViewModel as its multi-page content, with the filter caption
 * and search icon. On every Updating event it rebuilds the caption, choosing the changed or
 * unchanged format from IsChanged so the title shows whether the filter has pending edits.
 */
using System.Drawing;
using Garvanex.Controls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Csc.Views;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    public class FilterMultiPageDialogViewModel : MultiPageDialogViewModel
    {
        public FilterMultiPageDialogViewModel() {
            Caption = Resources.FilterViewModel_Filter;
            Updating += FilterMultiPageDialogViewModel_Updating;

            MultiPageViewModel = new FilterViewModel();
        }

        /// <summary>
        /// The as-cast yields null if MultiPageViewModel is later replaced by a model of another
        /// type.
        /// </summary>
        public FilterViewModel FilterViewModel => MultiPageViewModel as FilterViewModel;

        #region Overrides of CscObjectViewModel
        
        public override Bitmap IconBitmap => Images.icon_16_search_active;

        #endregion


        #region PrivateMethods

        private void FilterMultiPageDialogViewModel_Updating(object sender, System.EventArgs e) {
            var textFormat = IsChanged
                ? Resources.GarvanexObjectViewModel_Caption_Changed_Format
                : Resources.GarvanexObjectViewModel_Caption_NotChanged_Format;

            // The caption is rebuilt from the base filter text each time rather than appended to,
            // so repeated updates don't stack markers.
            Caption = string.Format(textFormat, Resources.FilterViewModel_Filter, string.Empty);
        }
        #endregion
    }
}
