/*
 * Binds an ActionEditorViewModel to the form. The form shows the resource type as an HTML
 * image-and-name label, the display name, a monitor-visibility check box, a list of HTML parameter
 * strings, and Apply/Cancel buttons wired to the view model's commands. Bindings are created when
 * a view model is bound and cleared when it is unbound. Whenever the parameter list is replaced or
 * its contents change, the list box is resized to its best-fit height, capped at 80.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors
{
    /// <summary>
    /// Definition editor view.
    /// </summary>
    public partial class ActionEditorView : Controls.Controls.CscXtraView
    {
        /// <summary>
        /// Created.
        /// </summary>
        public ActionEditorView()
        {
            InitializeComponent();
            // WORKAROUND: DXHtml
            _type.HtmlImages  = UiGlobals.ImageStore16.ImageCollection;
            // Lets image tags inside the label's and list's HTML text resolve against
            // UiGlobals.ImageStore16.
            _parameters.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
            // The designer leaves the table grid off (width 0, empty color); these three lines
            // turn on thin separators tinted from the disabled-text color.
            _table.LineWidth = .2f;
            _table.LineColor = ColorTools.ChangeColorBrightness(UiGlobals.DisabledTextColor, .9f);
            _table.DrawLines = true;
            // Fires when the one-way binding assigns a new list; changes inside an already
            // assigned list arrive through HtmlParameters_ListChanged instead.
            _parameters.DataSourceChanged += _parameters_DataSourceChanged;
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        private void _parameters_DataSourceChanged(object sender, EventArgs e)
        {
            RecalcSize();
        }

        private void HtmlParameters_ListChanged(object sender, ListChangedEventArgs e)
        {
            RecalcSize();
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if the bound view model is of any other type.
            var vm = (ActionEditorViewModel)ViewModel;
            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = vm });

            // One-way only: ResourceType is turned into an image tag plus the escaped type name,
            // so a name containing '<' is shown as text and not parsed as markup.
            ControlBindings.AddOneWayBinding(_type, x => x.Text, vm, x => x.ResourceType, x =>
            {
                var type = ServerModelHelpers.GetCsObjectInfo(x);
                return CsObjectHelpers.CombineImageTitle(
                    Csc.Infrastructure.Tools.DxHtmlTools.CreateImageTag(type.ImageType),
                    DxHtmlTools.EscapeHtmlTags(type.Name));
            });
            ControlBindings.AddBinding(_title, x => x.EditValue, vm, x => x.DisplayName);
            ControlBindings.AddBinding(_showInMonitor, x => x.EditValue, vm, x => x.IsVisibleInMonitor);
            ControlBindings.AddOneWayBinding(_parameters, x => x.DataSource, vm, x => x.HtmlParameters);
            // The Apply caption is chosen from two resource strings depending on IsNew.
            ControlBindings.AddActionBinding(_apply, vm, x => x.IsNew, (c, f) =>
            {
                c.Text = f.IsNew
                    ? Properties.Resources.DirectoryEditorView_AddButtonText_IsNew
                    : Properties.Resources.DirectoryEditorView_AddButtonText_IsNotNew;
            });
            ControlBindings.AddCommandBinding(_apply, vm.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, vm.CancelCommand);

            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
            ((ActionEditorViewModel)ViewModel).FieldNames["DisplayName"] = _titleCaption.Text;

            // Sizes the list box when parameters are added or removed within the same list.
            vm.HtmlParameters.ListChanged += HtmlParameters_ListChanged;

            // The lambda captures this vm, so the handler is detached from the same list it was
            // attached to, even if the view model later exposes another one.
            ControlBindings.Register(new DisposeAction(() =>
            {
                vm.HtmlParameters.ListChanged -= HtmlParameters_ListChanged;
            }));
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        private void RecalcSize()
        {
            var viewInfo = _parameters.GetViewInfo();
            using (var graphics = _parameters.CreateGraphics())
            {
                // With an item height of 30, a best fit of about 60 for two items is kept, while a
                // best fit of 120 is cut to 80.
                _parameters.Height = Math.Min(viewInfo.CalcBestFit(graphics).Height, 80);
            }
        }
    }
}
