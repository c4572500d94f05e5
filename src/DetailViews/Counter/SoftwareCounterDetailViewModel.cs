/*
 * Holds the editable copy of a SoftwareCounter for the detail page. Load copies the resource's
 * title, server id, reset values and flags into fields, the page edits them through the
 * properties, and Save writes them back onto a resource. Server choice goes through
 * SelectServerIdCommand, and two validation rules require a non-blank title and a non-zero server
 * id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Validation;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Counter {
    /// <summary>
    /// A view model that represents a software counter detail view model.
    /// </summary>
    public class SoftwareCounterDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider {

        #region Private Fields

        private int _autoResetValueLimit;
        /// <summary>
        /// Holds the counter's full flag set; only EnableAutoReset is exposed for editing, so the
        /// other bits pass from Load to Save unchanged.
        /// </summary>
        private SoftwareCounter.Flags _flags;
        private int _resetValue;
        private SoftwareCounter _resource;
        private string _title;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareCounterDetailViewModel"/> class.
        /// </summary>
        public SoftwareCounterDetailViewModel() {
            this.SelectServerIdCommand = new HardCommand(this.ExecuteSelectServerIdCommand, this.CanExecuteSelectServerIdCommand);

            this.AddValidationRule<SoftwareCounterDetailViewModel, String>(() => Title, () => this, x => !String.IsNullOrWhiteSpace(x.Title), x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
			// A ServerId of 0 counts as no server selected, so a counter fails validation until
			// one is picked.
			this.AddValidationRule<int, int>(() => ServerId, () => ServerId, x => !object.Equals(x, 0), x => string.Format(Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
		}

		#endregion Public Constructors



		#region Public Properties

		/// <summary>
		/// Gets the select server Id command.
		/// </summary>
		public ICommand SelectServerIdCommand { get; }

		/// <summary>
		/// Gets the ID of the server.
		/// </summary>
		
		[TrackChanges, NotifyPropertyChanged(false)]
		public int ServerId { get; private set; }

		/// <inheritdoc cref="SoftwareCounter.ResetValue"/>
		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public int ResetValue {
			get {
				return _resetValue;
			}
			set {
				SetField2(ref _resetValue, value);
			}
		}
		/// <inheritdoc cref="SoftwareCounter.AutoResetValueLimit"/>
		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public int AutoResetValueLimit {
			get {
				return _autoResetValueLimit;
			}
			set {
				SetField2(ref _autoResetValueLimit, value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the counter is reset automatically.
		/// </summary>
		[TrackChanges, NotifyPropertyChanged(false)]
		public bool IsEnableAutoResetFlagSet {
			get {
				return this._flags.HasFlag(SoftwareCounter.Flags.EnableAutoReset);
			}
			set {
				// Changes only the EnableAutoReset bit of _flags and leaves the other bits as
				// loaded.
				if (EnumHelpers.SetFlag(ref this._flags, SoftwareCounter.Flags.EnableAutoReset, value)) {
					this.Update();
				}
			}
		}

		#endregion Public Properties

		#region Public Methods

		/// <inheritdoc />
		public void Load(ICSObject resource, ObjectResult response) {
			this._resource = (SoftwareCounter)resource;

			this.Title = this._resource.Title;
			this.ServerId = this._resource.ServerId;

			this.ResetValue = this._resource.ResetValue;
			this.AutoResetValueLimit = this._resource.AutoResetValueLimit;

			// _flags is assigned directly rather than through IsEnableAutoResetFlagSet, so loading
			// does not call Update.
			this._flags = this._resource.CounterFlags;

			// These run after every field is assigned, so both work against the fully loaded
			// values.
			this.ResetChanges();
			this.UpdateState();
		}

		/// <inheritdoc />
		public void Save(ICSObject resource, UpdateRequest request) {
			// Writes every edited value, including the whole flag set, onto the given resource
			// without validating it.
			SoftwareCounter srcObj = (SoftwareCounter)resource;

			srcObj.Title = this.Title;
			srcObj.ServerId = this.ServerId;
			srcObj.CounterFlags = this._flags;

			srcObj.ResetValue = this.ResetValue;

			srcObj.AutoResetValueLimit = this.AutoResetValueLimit;
		}
		#endregion Public Methods

		#region Public Properties

		[TrackChanges, NotifyPropertyChanged(false)]
		public string Title {
			get {
				return this._title;
			}
			set {
				SetField2(ref this._title, value);
			}
		}

		#endregion Public Properties



		public bool CanExecuteSelectServerIdCommand() {
			// Selection is allowed for a counter with a negative id or with no server yet: Id -1
			// with ServerId 12 is allowed, Id 5 with ServerId 12 is not, and Id 5 with ServerId 0
			// is.
			return this._resource.Id < 0 || this._resource.ServerId == 0;
		}

		public void ExecuteSelectServerIdCommand() {
			// The current ServerId seeds the selection. When SelectServerForDevice returns true,
			// the Id left in resourceVM replaces ServerId, for example 0 becomes 7, which also
			// satisfies the non-zero rule; a false return leaves ServerId unchanged.
			IResource resourceVM = new Resource() { Id = this.ServerId };
			if (Common.Utils.SelectServerForDevice(ref resourceVM, true)) {
				this.ServerId = resourceVM.Id;
				this.Update();
			}
		}
	}
}
