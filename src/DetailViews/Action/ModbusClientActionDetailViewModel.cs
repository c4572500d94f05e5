/*
 * Holds the editable settings of a Modbus client action: address, value, data model and register
 * size. It validates them and converts them to and from the action's encoded parameters through
 * ParameterHelper. Load fills the fields and then resets change tracking. Save lets the base write
 * its fields first and then encodes the Modbus parameters. Size only counts for holding and input
 * registers, so Save writes 0 otherwise and Load turns a 0 back into 1.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Action
{
    
    public class ModbusClientActionDetailViewModel : ActionDetailViewModel
    {
        #region Bindings

        /// <summary>
        /// Only Coil and HoldingRegister are offered for selection, even though the size and value
        /// rules also accept InputRegister.
        /// </summary>
        public BindingList<ModbusDataModel> DataModels { get; }
        [TrackChanges] [NotifyPropertyChanged(false)] public int Address { get => _address; set => SetField2(ref _address, value); }
        [TrackChanges] [NotifyPropertyChanged(false)] public int Value { get => _value; set => SetField2(ref _value, value); }
        [TrackChanges] [NotifyPropertyChanged(false)] public ModbusDataModel DataModel { get => _dataModel; set => SetField2(ref _dataModel, value); }
        [TrackChanges] [NotifyPropertyChanged(false)] public int Size { get => _size; set => SetField2(ref _size, value); }

        /// <summary>
        /// Derived from DataModel on each read, with no backing field.
        /// </summary>
        [NotifyPropertyChanged(false)] public bool IsSizeApplicable => DataModel.IsAnyOf(ModbusDataModel.HoldingRegister, ModbusDataModel.InputRegister);

        #endregion

        #region Fields

        private int _address;
        private int _value;
        private ModbusDataModel _dataModel;
        private int _size;

        #endregion

        public ModbusClientActionDetailViewModel() : base(ActionTypes.ModbusClient, UseOption.Default)
        {
            DataModels = new BindingList<ModbusDataModel>
            {
                ModbusDataModel.Coil,
                ModbusDataModel.HoldingRegister
            };
            // The address must be between 0 and 65535.
            AddValidationRule(() => Address, () => this, x => x.Address.IsInRange(0, UInt16.MaxValue), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
            // Register models accept any value. Every other model allows only 0 or 1, so a Coil
            // with value 2 fails.
            AddValidationRule(() => Value, () => this, x => DataModel.IsAnyOf(ModbusDataModel.HoldingRegister, ModbusDataModel.InputRegister) || x.Value.IsInRange(0, 1), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));            
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action) resource;
            // An existing action of another type is left unloaded. A new one falls through and
            // gets default Modbus settings at the next step.
            if (!resource.IsNew() && action.ActionType != MyActionType) { return; }

            base.Load(resource, response);

            var modbusAction = action.ActionType != MyActionType ? new ModbusClientAction() : ParameterHelper.DecodeAsModbusClientAction(action);
            Address = (int) modbusAction.Address;
            Value = (int) modbusAction.Value;
            DataModel = modbusAction.DataModel;
            // A stored size of 0 becomes 1, matching the first size entry in the view.
            Size = (int) (modbusAction.Size == 0 ? 1 : modbusAction.Size);
            
            // The values just loaded are reset so they are not counted as user changes.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action) resource;
            // Size is written as 0 when it does not apply. For example, a Coil with Size 2 is
            // saved with size 0.
            ParameterHelper.Encode(new ModbusClientAction {Address= (uint) Address, Value= (uint) Value, DataModel= DataModel, Size = (uint) (IsSizeApplicable ? Size : 0)}, action);
        }

        protected override string GenerateTitle()
        {
            // The target may be missing, in which case its title is null when passed to the
            // format.
            var targetName = GetTarget()?.Title;
            var actionName = MyActionType.GetDisplayName();
            return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, targetName, actionName);
        }
    }
}
