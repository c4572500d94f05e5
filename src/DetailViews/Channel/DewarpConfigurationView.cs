/*
 * Configures a channel's dewarp settings through three lookup boxes and a button bound to a
 * DewarpConfigurationViewModel. The constructor fills the dewarp-type list with four fixed entries
 * and the mount-type list with every MountTypes value. The lens list comes from the view model
 * only while one is bound, and is cleared on unbinding. Once a model is bound, its DewarpType sets
 * the description text and decides whether the lens/mount panel or the fisheye button is shown.
 */
using System.Windows.Forms;
using CentralServer;
using System;
using System.ComponentModel;
using Garvanex.Controls.Helpers;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Properties;
using System.Linq;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class DewarpConfigurationView : DetailPageView
    {
        /// <summary>
        /// Fixed choices for the dewarp type box. They are built once per view, so they do not
        /// depend on which view model is bound.
        /// </summary>
        private readonly BindingList<ILookupEntry> _dewarpTypeList;

        public DewarpConfigurationView()
        {
            InitializeComponent();

            ViewModelType = typeof(DewarpConfigurationViewModel);
            // The binding and unbinding handlers are hooked once here; the lens data source they
            // set and clear follows each bound model.
            ViewModelBinding += DataSourceConfigurationView_ViewModelBinding;
            ViewModelUnbinding += DewarpConfigurationView_ViewModelUnbinding;

            _dewarpTypeList = new BindingList<ILookupEntry>() { 
                new LookupEntry<DewarpTypes>(DewarpTypes.Disabled, Resources.DewarpTypes_Disabled_DisplayName), 
                new LookupEntry<DewarpTypes>(DewarpTypes.Panamorph, Resources.DewarpTypes_Panamorph_DisplayName), 
                new LookupEntry<DewarpTypes>(DewarpTypes.FishEye, Resources.DewarpTypes_FishEye_DisplayName),
                new LookupEntry<DewarpTypes>(DewarpTypes.FishEye2, Resources.DewarpTypes_FishEye2_DisplayName),
            };

            _dewarpType.LookUpEdit.Properties.DefaultUi();
            _dewarpType.LookUpEdit.Properties.FormatForLookupEntry();
            _dewarpType.LookUpEdit.Properties.DataSource = _dewarpTypeList;
            _dewarpType.LookUpEdit.HandleEmptyText = true;
            _dewarpType.LookUpEdit.HandleNotInList = true;

            _lensType.LookUpEdit.Properties.DefaultUi();
            _lensType.LookUpEdit.Properties.FormatForLookupEntry();

            _lensType.LookUpEdit.HandleEmptyText = true;
            _lensType.LookUpEdit.HandleNotInList = true;

            _mountType.LookUpEdit.Properties.DefaultUi();
            _mountType.LookUpEdit.Properties.FormatForLookupEntry();
            _mountType.LookUpEdit.HandleEmptyText = true;
            _mountType.LookUpEdit.HandleNotInList = true;
            // The mount list is built from the enum itself, so a value added to MountTypes appears
            // in the box without changes to this view.
            var list = new BindingList<ILookupEntry>(((MountTypes[])Enum.GetValues(typeof(MountTypes)))
                .ToLookupEntries<MountTypes>().Cast<ILookupEntry>().ToList());
            _mountType.LookUpEdit.Properties.DataSource = list;
        }

        private void DataSourceConfigurationView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if a model of another type is bound; ViewModelType above names the
            // expected type.
            var viewModel = (DewarpConfigurationViewModel)ViewModel;

            // Header
            ControlBindings.AddOneWayBinding(Header, x => x.Text, viewModel, x => x.Title);

            // Error display is registered alongside the bindings and fed from the same bound view
            // model.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });


            // _dewarpType
            ControlBindings.AddBinding(_dewarpType.LookUpEdit, x => x.EditValue, viewModel,
                x => x.DewarpType, null, null, DataSourceUpdateMode.OnPropertyChanged);

            // _dewarpType
            ControlBindings.AddActionBinding(this, viewModel, x => x.DewarpType, (c, m) => {
                // Runs each time DewarpType changes, with redraw and layout held while the
                // description and two visibilities change together. For FishEye2 the fisheye
                // button shows and the lens/mount panel hides; for Disabled both are hidden.
                using (this.NoRedraw())
                using (this.NoLayout(true))
                {
                    // Set the description.
                    switch (m.DewarpType)
                    {
                        case DewarpTypes.Disabled:
                            _dewarpType.Description = Resources.DewarpTypes_Disabled_Description;
                            break;
                        case DewarpTypes.Panamorph:
                            _dewarpType.Description = Resources.DewarpTypes_Panamorph_Description;
                            break;
                        case DewarpTypes.FishEye:
                            _dewarpType.Description = Resources.DewarpTypes_FishEye_Description;
                            break;
                        case DewarpTypes.FishEye2:
                            _dewarpType.Description = Resources.DewarpTypes_FishEye2_Description;
                            break;
                        default:
                            // Any value outside the four listed types clears the description, and
                            // the checks below then hide both the lens/mount panel and the fisheye
                            // button.
                            _dewarpType.Description = "";
                            break;
                    }
                    _immerVisionContainer.Visible = m.DewarpType == DewarpTypes.Panamorph;
                    _fisheyeConfiguration.Visible = m.DewarpType == DewarpTypes.FishEye || m.DewarpType == DewarpTypes.FishEye2;
                }
            });


            // _lensType
            _lensType.LookUpEdit.Properties.DataSource = viewModel.PanamorphLensList;
            // The lens choices come from the bound model and are set before LensType is bound to
            // EditValue; the unbinding handler clears them again.
            ControlBindings.AddBinding(_lensType.LookUpEdit, x => x.EditValue, viewModel,
                x => x.LensType, null, null, DataSourceUpdateMode.OnPropertyChanged);

            // _mountType
            ControlBindings.AddBinding(_mountType.LookUpEdit, x => x.EditValue, viewModel,
                x => x.MountType, null, null, DataSourceUpdateMode.OnPropertyChanged);

            // _fisheyeConfiguration
            ControlBindings.AddCommandBinding(_fisheyeConfiguration, viewModel.ShowFisheyeConfigurationCommand);
        }

        private void DewarpConfigurationView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Drops the previous model's lens list when it is unbound; the next binding assigns
            // the new model's list.
            _lensType.LookUpEdit.Properties.DataSource = null;
        }
    }
}
