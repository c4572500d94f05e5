/*
 * Edits a fisheye model through three numeric text boxes and a mount-type lookup. The constructor
 * fixes the expected view-model type and fills the lookup with entries built from the MountTypes
 * enum values. Binding ties each control to a property of the bound model, and unbinding clears
 * ControlBindings. Accept forces validation so that pending typed values reach the model.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Data.Localization;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using CentralServer;
using Utils = Csc.Data.Localization.Utils;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
	public partial class FisheyePropertiesView : CscXtraView, IEditor
	{
		#region Public Constructors

		public FisheyePropertiesView()
		{
			InitializeComponent();

			ViewModelType = typeof (GarvanexFisheyeUiProperties);

			ViewModelBinding += DeviceDetailView_ViewModelBinding;
			ViewModelUnbinding += TcpConfigView_ViewModelUnbinding;

		    _mountType.LookUpEdit.Properties.ValidateOnEnterKey = true;
            LookupHelpers.DefaultUi(_mountType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_mountType.LookUpEdit.Properties);
		    _mountType.LookUpEdit.HandleEmptyText = true;
            _mountType.LookUpEdit.HandleNotInList = true;

		    // Built once in the constructor, so the same entry list serves every model bound
		    // later.
		    _mountType.LookUpEdit.Properties.DataSource = new BindingList<ILookupEntry>(Utils.ToLookupEntries(EnumHelpers.GetEnumValues<MountTypes>()).Cast<ILookupEntry>().ToList());
		}

		#endregion

		#region Private Methods

		private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e)
		{
			// Casting through object lets this compile whatever ViewModel's declared type is; a
			// model of another type throws InvalidCastException here.
			var fisheye = (GarvanexFisheyeUiProperties)(object)ViewModel;
		    
            // Diameter, X and Y write back on validation, so a typed number reaches the model only
            // when the box is validated, for example on Enter, which the designer enables with
            // ValidateOnEnterKey.
            ControlBindings.AddBinding<CscTextEdit, object, GarvanexFisheyeUiProperties, float>(_diameter.TextEdit, x => x.EditValue, fisheye, x => x.Diameter, null, null, System.Windows.Forms.DataSourceUpdateMode.OnValidation, false);
		    ControlBindings.AddBinding<CscTextEdit, object, GarvanexFisheyeUiProperties, float>(_x.TextEdit, x => x.EditValue, fisheye, x => x.X, null, null, System.Windows.Forms.DataSourceUpdateMode.OnValidation, false);
		    ControlBindings.AddBinding<CscTextEdit, object, GarvanexFisheyeUiProperties, float>(_y.TextEdit, x => x.EditValue, fisheye, x => x.Y, null, null, System.Windows.Forms.DataSourceUpdateMode.OnValidation, false);

            // Unlike the text boxes, the mount type is pushed to the model as soon as the lookup's
            // value changes.
            ControlBindings.AddBinding<CscLookupEdit, object, GarvanexFisheyeUiProperties, MountTypes>(_mountType.LookUpEdit, x => x.EditValue, fisheye, x => x.MountType, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
		}

		private void TcpConfigView_ViewModelUnbinding(object sender, EventArgs e)
		{
			ControlBindings.Clear();
		}
		
		#endregion
		
		#region Public Methods
        
        /// <summary>
        /// Does nothing, so a refresh request does not reload the controls from the model.
        /// </summary>
        void IEditor.Refresh()
        {
        }
		
        void IEditor.Accept()
        {
            // Validating the focused control pushes its pending text through the OnValidation
            // binding before the edit is accepted.
            Validate();
        }

		#endregion
    }
}
