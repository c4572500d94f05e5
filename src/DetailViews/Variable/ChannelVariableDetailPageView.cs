/*
 * Connects the channel-variable detail page's editors to a ChannelVariableDetailPageViewModel. The
 * constructor sets up the value-type lookup and names the view model type. Bindings are only
 * created when ViewModelBinding fires, so the cast to the view model there depends on ViewModel
 * already being assigned. Title is the one two-way binding. The channel, variable and value-type
 * editors only display view model values, and their buttons run view model commands.
 */
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using DevExpress.XtraEditors.Repository;
using System;
using Csc.Infrastructure.Extensions;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Variable
{
    public partial class ChannelVariableDetailPageView
    {
        public ChannelVariableDetailPageView()
        {
            InitializeComponent();

            _valueType.LookUpEdit.Properties.DefaultUi();
            _valueType.LookUpEdit.Properties.FormatForLookupEntry();
            this._valueType.LookUpEdit.HandleEmptyText = true;
            this._valueType.LookUpEdit.HandleNotInList = true;

            ViewModelType = typeof(ChannelVariableDetailPageViewModel);

            this.ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            ChannelVariableDetailPageViewModel vm = (ChannelVariableDetailPageViewModel)this.ViewModel;

            this.ControlBindings.AddBinding(_title.TextEdit, c => c.EditValue,
                vm, v => v.Title, DataSourceUpdateMode.OnPropertyChanged);

            // A ParentId of 0 shows the None resource text instead of a formatted name, and the
            // image binding below returns no icon for 0.
            this.ControlBindings.AddOneWayBinding(_channel.CscIconTextEditButton.IconTextEdit, c => c.EditValue,
                vm, v => v.ParentId, x => (x == 0 ? Shell.Properties.Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)));

             this.ControlBindings.AddOneWayNotifyPropertyChangedBinding(_channel.CscIconTextEditButton.IconTextEdit, c => c.Image,
                            vm, v => v.ParentId, x => (x != 0) ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : null);

            this.ControlBindings.AddCommandBinding(_channel.CscIconTextEditButton.SimpleButton, vm.SelectParentIdCommand);

            this.ControlBindings.AddOneWayBinding(_variable.CscIconTextEditButton.IconTextEdit, c => c.EditValue,
                vm, v => v.VariableDef, x => (x == null ? Shell.Properties.Resources.None : x.Name));

            this.ControlBindings.AddCommandBinding(_variable.CscIconTextEditButton.SimpleButton, vm.SelectVariableCommand);

            // The lookup entries are built once from vm.ValueTypes. The bound value is null when
            // no variable is chosen or its type is Unknown, so the lookup then holds no value.
            _valueType.LookUpEdit.Properties.DataSource = vm.ValueTypes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            this.ControlBindings.AddOneWayNotifyPropertyChangedBinding(_valueType.LookUpEdit, c => c.EditValue,
                vm, v => v.VariableDef, x => ((x != null && x.ValueType != CentralServer.VariableValueTypes.Unknown) ? (CentralServer.VariableValueTypes?)x.ValueType : null));

            this.ControlBindings.AddCommandBinding(_reload, vm.GetCameraDataCommand);

            // FieldNames is keyed by view model property name and takes the on-screen caption.
            // Only these three fields are registered; the value type has none.
            vm.FieldNames["Title"] = this._title.Caption;
            vm.FieldNames["ParentId"] = this._channel.Caption;
            vm.FieldNames["VariableDef"] = this._variable.Caption;

            // Registered after every binding, with the view model as its data source.
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
        }
    }
}
