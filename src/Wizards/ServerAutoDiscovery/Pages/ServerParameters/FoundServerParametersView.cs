/*
 * Shows the parameters of a discovered server for editing. The title and failover-node fields are
 * bound both ways to the view model, while the failover cluster field is display-only and changed
 * through its button's command. Connections fill a read-only list, and the apply and cancel
 * buttons run view model commands. An edited field is highlighted only while its view model
 * property reports a change.
 */
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Pages.ServerParameters
{
	#region Class FoundServerParametersView
	public partial class FoundServerParametersView : CscXtraView
	{
		#region Properties
		public FoundServerParametersViewModel FoundServerParametersViewModel => (FoundServerParametersViewModel)ViewModel;
		#endregion

		#region Constructor
		public FoundServerParametersView()
		{
			InitializeComponent();
			// The highlight color is set once here, and PropertyUpdated later only switches
			// whether each editor uses it.
			_title.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_failoverCluster.CscIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_failoverNode.CheckEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
		}
		#endregion

		#region Base overrides
		protected override void BindViewModel()
		{
			ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, FoundServerParametersViewModel.TitleProperty, x => x.Value);
			ControlBindings.AddBinding(_failoverNode.CheckEdit, x => x.EditValue, FoundServerParametersViewModel.IsFailoverNodeProperty, x => x.Value);
			// One-way binding means the cluster text and image only follow the property, so edits
			// to this field go through the button command on the next lines.
			ControlBindings.AddOneWayBinding(_failoverCluster.CscIconTextEditButton.IconTextEdit, x => x.EditValue, FoundServerParametersViewModel.FailoverClusterProperty, x => x.Text);
			ControlBindings.AddOneWayBinding(_failoverCluster.CscIconTextEditButton.IconTextEdit, x => x.Image, FoundServerParametersViewModel.FailoverClusterProperty, x => x.Image);
			ControlBindings.AddCommandBinding(_failoverCluster.CscIconTextEditButton.SimpleButton, FoundServerParametersViewModel.ChangeFailoverClusterCommand);
			ControlBindings.AddActionBinding(_title.TextEdit, FoundServerParametersViewModel.TitleProperty, x => x.IsChanged, PropertyUpdated);
			ControlBindings.AddActionBinding(_failoverNode.CheckEdit, FoundServerParametersViewModel.IsFailoverNodeProperty, x => x.IsChanged, PropertyUpdated);
			ControlBindings.AddActionBinding(_failoverCluster.CscIconTextEditButton.IconTextEdit, FoundServerParametersViewModel.FailoverClusterProperty, x => x.IsChanged, PropertyUpdated);
			// The list gets its data source directly rather than through ControlBindings, so
			// UnbindViewModel has to clear it separately.
			_connectionsList.DataSource = FoundServerParametersViewModel.Connections;
			ControlBindings.AddCommandBinding(_applyButton, FoundServerParametersViewModel.ApplyCommand);
			ControlBindings.AddCommandBinding(_cancelButton, FoundServerParametersViewModel.CancelCommand);
		}
		protected override void UnbindViewModel()
		{
			ControlBindings.Clear();
			_connectionsList.DataSource = null;
		}
		#endregion

		/// <summary>
		/// Runs through the action bindings on each property's IsChanged. It turns the highlight on
		/// while the property is changed, and when the property has no value it shows the resource
		/// text as the editor's placeholder.
		/// </summary>
		private void PropertyUpdated(BaseEdit e, IProperty p)
		{
			e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
			e.Properties.NullText = p.IsValue ? string.Empty : Resources.FoundServerParametersView_NullText_Empty;
		}
	}
	#endregion
}
