/*
 * Connects a rule's view model to the editor controls when the view binds and drops every binding
 * when it unbinds. Binding sets the type label and title, fills the event list with only the
 * events that fit the rule's source element, and shows that element's title and icon. It also ties
 * the classes box, the delete button and an error manager to the rule.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Data.VideoAnalytics;
using Garvanex.Shell.Views.DetailViews.Channel.Editors.Elements;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common.TokenEdit;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public partial class RulePropertiesView
    {
        private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // The constructor sets ViewModelType to GarvanexRule, so this cast matches the bound
            // view model.
            var vm = (GarvanexRule)ViewModel;

            ControlBindings.AddOneWayBinding(_type, x => x.Text, vm, x => x.Type);
            // OnPropertyChanged writes Title back on each edit, not only when focus leaves the
            // box.
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, vm, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged, true);

            var element = vm.Source;
            // A Line element keeps events with ZoneType.Line and a Zone element keeps
            // ZoneType.Zone; any other item type compares each event's ZoneType with null.
            var list = new BindingList<ILookupEntry>(EventId.Events.Where(x => x.ZoneType == (element.ItemType == ItemType.Line ? ZoneType.Line : element.ItemType == ItemType.Zone ? ZoneType.Zone :(ZoneType?)null)).ToList().ToLookupEntryList(x => x.Id, x => x.Title).ToList<ILookupEntry>());
            _eventId.LookUpEdit.Properties.DataSource = list;

            // Both converters read the element captured above at bind time, not the value passed
            // in.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.Source, x => element.Title);
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.Image, vm, x => x.Source, x => ImageHelper.GetImage16(element.ImageType));

            ControlBindings.AddBinding(_eventId.LookUpEdit, x => x.EditValue, vm, x => x.EventId);

            // AvailableClasses comes from the nested video analytics view model, while the
            // selection is written to the rule itself.
            ControlBindings.AddOneWayBinding(_classes, x => x.DataSource, vm.VideoAnalyticsViewModel, x => x.AvailableClasses);
            ControlBindings.AddBinding(_classes, x => x.SelectedItems, vm, x => x.Classes);

            ControlBindings.AddCommandBinding(_delete, vm.DeleteCommand, BindingOptions.OnCommandExecuted);

            // Pointed at the view model and registered with ControlBindings, like the bindings
            // above.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void TcpConfigView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes all that binding added, so binding to another rule starts with no earlier
            // bindings.
            ControlBindings.Clear();
        }
    }
}
