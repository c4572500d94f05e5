/*
 * Hosts an overlay editor over a video preview. On view-model binding it builds a
 * VideoOverlayManager over the drawing control, gives the overlay data to the
 * VideoOverlayController and binds the OK, Cancel, Apply and reset commands. Each controller
 * Updated event is queued through SafeBeginInvoke into Controller_DataUpdated, which gathers UI
 * properties from the selected items and shows them in the placeholder, whose editor control is
 * built per view type and cached. Edits to those properties come back through UiPropertiesUpdated
 * and ask the controller for an update. One SimpleMonitor keeps these two paths from re-entering
 * each other. Unbinding detaches the handlers and disposes the manager and the controller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.D2D;
using Csc.D2D.VideoOverlay;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Helpers.Rendering;
using Csc.Views;
using DevExpress.XtraEditors.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public partial class DataOverlayView : CscXtraView, IDialogView
    {
        /// <summary>
        /// Holds one editor control per view type, created the first time it is needed and reused
        /// for later selections; unbinding the placeholder clears the control's model but leaves it
        /// in the cache.
        /// </summary>
        private readonly IDictionary<Type, Control> _cache = new Dictionary<Type, Control>();
        private VideoHostManager _videoHostManager;
        /// <summary>
        /// Shared by Controller_DataUpdated and UiPropertiesUpdated: while either runs, the other
        /// returns early. For example, RaiseUpdated on an unchanged selection reaches
        /// UiPropertiesUpdated, which then skips RequestUpdate.
        /// </summary>
        private readonly SimpleMonitor _updateMonitor = new SimpleMonitor();
        /// <summary>
        /// The properties objects currently subscribed to UiPropertiesUpdated, kept so the handlers
        /// can be detached when the selection changes or the view model unbinds.
        /// </summary>
        private IList<IUiProperties> _uiProperties;

        public DataOverlayView()
        {
            InitializeComponent();

            ViewModelType = typeof(DataOverlayWrappedViewModel);

            // Aspect ratio starts on; the binding handler copies this value to the manager before
            // it attaches CheckedChanged.
            _aspect.Checked = true;
            _propertiesPlaceHolder.ViewModelBinding += PlaceHolderViewPlaceHolderViewModelBinding;
            _propertiesPlaceHolder.ViewModelUnbinding += PlaceHolderViewPlaceHolderViewModelUnbinding;

            ViewModelBinding += DataOverlayView_ViewModelBinding;
            ViewModelUnbinding += DataOverlayView_ViewModelUnbinding;
            _video.FirstPaint += _video_FirstPaint;
            // The controller gets its UI events from the drawing control and lives until
            // DataOverlayView_ViewModelUnbinding disposes it.
            Controller = new VideoOverlayController(new WfUiEventSource(_video));
        }

        public VideoOverlayController Controller { get; private set; }

        public DataOverlayViewModel DataOverlayViewModel
        {
            get
            {
                // Casts without a check, so it needs the bound ViewModel to be a
                // DataOverlayWrappedViewModel.
                return ((DataOverlayWrappedViewModel)ViewModel).ViewModel;
            }
        }

        IDialogViewModel IDialogView.DialogViewModel
        {
            get
            {
                return (IDialogViewModel)ViewModel;
            }
        }

        IButtonControl IDialogView.AcceptButton
        {
            get
            {
                // No default accept or cancel button is exposed; OK and Cancel act only through
                // the command bindings added on binding.
                return null;
            }
        }

        IButtonControl IDialogView.CancelButton
        {
            get
            {
                return null;
            }
        }

        private void _aspect_CheckedChanged(object sender, EventArgs e)
        {
            // _videoHostManager exists here because this handler is attached only after the
            // binding handler creates it.
            _videoHostManager.MaintainAspectRatio = _aspect.Checked;
        }

        private void _video_Click(object sender, EventArgs e)
        {
            _video.Focus();
        }

        private void _video_FirstPaint(object sender, EventArgs e)
        {
            using (Controller.Lock())
            {
                Controller.RequestUpdate();
            }
        }

        private void Controller_DataUpdated()
        {
            if (_updateMonitor.IsBusy)
                return;

            using (_updateMonitor.Use())
            {
                var controller = Controller;
                using (controller.Lock())
                {
                    // ReSharper disable PossibleMultipleEnumeration
                    var uiProperties =
                        controller.SelectedItems.OfType<IUiPropertiesProvider>().Select(x => x.GetUiProperties()).Where(x => x != null).ToList();

                    var newVal = uiProperties.Cast<object>().ToArray();
                    // With one selected provider the placeholder gets that properties object
                    // itself; with none it gets an empty array, and with two it gets an object[]
                    // of both.
                    var singleObject = newVal.Length == 1 ? newVal[0] : (object)newVal;

                    if (_propertiesPlaceHolder.ViewModel != null)
                    {
                        // Reference comparison: only a single, unchanged properties object
                        // matches, because ToArray gives a new array on every call. The object
                        // then stays bound and is refreshed in place.
                        if (_propertiesPlaceHolder.ViewModel == singleObject)
                        {
                            var oldProperties = _propertiesPlaceHolder.ViewModel as IUiProperties;
                            if (oldProperties != null)
                                oldProperties.RaiseUpdated();

                            var editor = _propertiesPlaceHolder.Control as IEditor;
                            if (editor != null)
                                editor.Refresh();
                            return;
                        }

                        // Commits pending input in the current editor before the placeholder
                        // switches to the new selection.
                        var oldEditor = _propertiesPlaceHolder.Control as IEditor;
                        if (oldEditor != null)
                            oldEditor.Accept();
                    }

                    _propertiesPlaceHolder.ViewModel = singleObject;

                    // Moves the Updated subscriptions from the old list to the new one, so each
                    // shown object has exactly one handler.
                    if (_uiProperties != null)
                    {
                        foreach (var uiProperty in _uiProperties)
                        {
                            uiProperty.Updated -= UiPropertiesUpdated;
                        }
                    }

                    foreach (var uiProperty in uiProperties)
                    {
                        uiProperty.Updated += UiPropertiesUpdated;
                    }
                    _uiProperties = uiProperties;
                }
            }
        }

        private void DataOverlayView_ViewModelBinding(object sender, EventArgs e)
        {
            ControlBindings.AddBinding(_header, x => x.Text, (DataOverlayWrappedViewModel)ViewModel, x => x.Caption);

            ControlBindings.AddCommandBinding(_ok, ((DataOverlayWrappedViewModel)ViewModel).OkCommand);
            ControlBindings.AddCommandBinding(_cancel, ((DataOverlayWrappedViewModel)ViewModel).CancelCommand);
            ControlBindings.AddCommandBinding(_apply, ((DataOverlayWrappedViewModel)ViewModel).ApplyCommand);

            // A new manager is created on each binding, tied to the drawing control, the model's
            // video source and the shared controller.
            _videoHostManager = new VideoOverlayManager(_video, DataOverlayViewModel.VideoSource, Controller);
            _videoHostManager.Initialize();

            DataOverlayViewModel.PropertyChanged += DataOverlayViewModel_PropertyChanged;
            _videoHostManager.MaintainAspectRatio = _aspect.Checked;
            Controller.SetData(DataOverlayViewModel.VideoOverlayData);
            Controller.Updated += Controller_Updated;
            _aspect.CheckedChanged += _aspect_CheckedChanged;

            // Shown only if the model allows the change and the video source has a channel; the
            // panel below is hidden when no control in its table is visible.
            _aspect.Visible = DataOverlayViewModel.AllowMaintanAspectRatioChange && DataOverlayViewModel.VideoSource.Channel != null;
            _videoControls.Visible = _table.Controls.OfType<Control>().Any(x => x.Visible);
            _video.Click += _video_Click;
            ControlBindings.AddCommandBinding(_resetToDefaults, DataOverlayViewModel.ResetToDefaultCommand);

            _video.Select();
            // Makes sure something is selected, then requests an update, so the properties panel
            // is filled right after binding.
            Controller.EnsureSelection();
            using (Controller.Lock())
            {
                Controller.RequestUpdate();
            }
        }

        private void Controller_Updated(object sender, EventArgs e)
        {
            // Runs the refresh later through SafeBeginInvoke rather than inside the event.
            this.SafeBeginInvoke(Controller_DataUpdated);
        }

        private void DataOverlayView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Undoes the subscriptions made on binding, in reverse order, before disposing the
            // manager and the controller.
            DataOverlayViewModel.PropertyChanged -= DataOverlayViewModel_PropertyChanged;
            Controller.Updated -= Controller_Updated;

            if (_uiProperties != null)
            {
                foreach (var uiProperty in _uiProperties)
                {
                    uiProperty.Updated -= UiPropertiesUpdated;
                }
                _uiProperties = null;
            }
            _videoHostManager.Dispose();
            Controller.Dispose();
        }

        private void DataOverlayViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private void PlaceHolderViewPlaceHolderViewModelBinding(object sender, EventArgs e)
        {
            var view = sender as PlaceHolderView;

            if (view == null)
                return;

            var attribute = view.ViewModel.GetClassAttributes<ViewAttribute>(false)?.FirstOrDefault();
            // The editor type comes from the ViewAttribute on the shown object's class; without
            // that attribute, or without a ViewType, DefaultPropertiesView is used.
            var type = attribute == null || attribute.ViewType == null ? typeof(DefaultPropertiesView) : attribute.ViewType;
            if (!_cache.ContainsKey(type))
            {
                // Activator.CreateInstance needs a public parameterless constructor on the view
                // type.
                _cache[type] = (Control)Activator.CreateInstance(type);
            }

            var control = _cache[type];

            control.Dock = DockStyle.Fill;

            var iView = control as IView;
            if (iView != null)
            {
                iView.ViewModel = view.ViewModel;
            }

            view.Control = control;
        }

        private void PlaceHolderViewPlaceHolderViewModelUnbinding(object sender, EventArgs e)
        {
            var view = sender as PlaceHolderView;

            if (view == null)
                return;

            var iView = view.Control as IView;
            if (iView != null)
            {
                iView.ViewModel = null;
            }

            view.Control = null;
        }

        private void UiPropertiesUpdated(object sender, EventArgs args)
        {
            // UpdateState runs before the busy check, so the model's change state follows every
            // edit, even one raised during a refresh.
            DataOverlayViewModel.UpdateState();
            if (_updateMonitor.IsBusy)
                return;

            using (_updateMonitor.Use())
            {
                using (Controller.Lock())
                {
                    Controller.RequestUpdate();
                }
            }
        }
    }
}
