using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using System;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.ExternalServiceGroup {
	/// <summary>
	/// <see cref="Csc.Views.DetailView"/> implementation for resource data representing a <see cref="CentralServer.ExternalServiceGroup"/>.
	/// </summary>
	public partial class ExternalServiceGroupDetailView : Csc.Views.DetailView {
		/// <summary>
		/// Instantiates a new <see cref="ExternalServiceGroupDetailView"/>.
		/// </summary>
		public ExternalServiceGroupDetailView() {
			InitializeComponent();
			// Bindings wait for ViewModelBinding, because ViewModel is assigned only after the
			// constructor returns.
			ViewModelBinding += OnViewModelBinding;
		}

		/// <summary>
		/// Handles the <see cref="Csc.Views.DetailView.ViewModelBinding"/> event. Binds controls to sub models of the
		/// <see cref="ExternalServiceGroupDetailViewModel"/>.
		/// </summary>
		/// <param name="sender">The source of the <see cref="ViewModelBinding"/> event.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		private void OnViewModelBinding(object sender, EventArgs e) {
			var vm = (ExternalServiceGroupDetailViewModel)ViewModel;
			// Two-way binding; the view model's Title updates on every keystroke.
			ControlBindings.AddBinding<Garvanex.Controls.Controls.CscTextEdit, string, ExternalServiceGroupDetailViewModel, string>(
				_title.TextEdit, x => x.Text, vm, x => x.Title,
				null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
			// One-way binding; a null IconId, or one not in the bitmap cache, shows no image.
			ControlBindings.AddOneWayBinding<Garvanex.Controls.Controls.CscIconTextEdit, object, ExternalServiceGroupDetailViewModel, string>(
				_icon.CscIconTextEditButton.IconTextEdit,
				x => x.Image,
				vm,
				x => x.IconId, x => x != null ? Garvanex.Controls.UiGlobals.BitmapCache.TryGetValue(x, out var image) ? image : null : null);
			ControlBindings.AddCommandBinding(_icon.CscIconTextEditButton.SimpleButton, vm.SelectIconCommand, BindingOptions.CapturePopup);
			// Keys must match the view model property names. They map each property to its
			// on-screen caption.
			vm.FieldNames["Title"] = _title.Caption;
			vm.FieldNames["IconId"] = _icon.Caption;
			// Error display is registered after the other bindings, with the view model as its
			// data source.
			ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = vm });
		}
	}
}
