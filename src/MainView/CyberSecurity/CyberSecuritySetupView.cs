/*
 * Lets the user pick a security level on a four-step track bar and review individual settings in
 * an embedded tree. When a view model is bound, the tree control gets the tree view model, and the
 * caption, summary and track bar bind to that tree view model. The OK and Cancel buttons bind to
 * the dialog's commands. The view also subscribes to the tree view model's StateChanged to repaint
 * itself, and removes that handler on unbinding, so both steps must see the same view model.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Csc.Data;

namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
   public partial class CyberSecuritySetupView : Garvanex.Controls.Controls.CscXtraView, Csc.Infrastructure.Bindings.IDialogView
   {
      public CyberSecuritySetupView()
      {
         InitializeComponent();

         ViewModelBinding += CyberSecuritySetupView_ViewModelBinding;
         ViewModelUnbinding += CyberSecuritySetupView_ViewModelUnbinding;

         // The summary icon is set once here rather than through a binding, so it stays fixed
         // while the summary text changes.
         _summary.Appearance.Image = Garvanex.Controls.UiGlobals.ImageStore32.GetImage(ImageType.CyberSecurity);
      }

      public IDialogViewModel DialogViewModel
      {
         get
         {
            // Returns null when the bound view model does not implement IDialogViewModel, because
            // this uses an as cast.
            return ViewModel as IDialogViewModel;
         }
      }

      public IButtonControl AcceptButton => _ok;

      public IButtonControl CancelButton => _cancel;

      /// <summary>
      /// Casts ViewModel directly, so it must still be a CyberSecuritySetupViewModel here; removing
      /// the handler stops the tree view model from repainting a view that is no longer bound.
      /// </summary>
      private void CyberSecuritySetupView_ViewModelUnbinding(object sender, EventArgs e)
      {
         ((CyberSecuritySetupViewModel)ViewModel).TreeViewModel.StateChanged -= TreeViewModel_StateChanged;
      }

      private void CyberSecuritySetupView_ViewModelBinding(object sender, EventArgs e)
      {
         var viewModel = (CyberSecuritySetupViewModel)ViewModel;
         _treeView.ViewModel = viewModel.TreeViewModel;

         // One-way: the caption is rebuilt from the level's display name through the resource
         // format string and never writes back.
         ControlBindings
            .AddOneWayBinding<CscLabel, string, CyberSecurityTreeViewModel, Csc.Data.CyberSecurity.CyberSecurityLevel>(
               _levelCaption,
               x => x.Text,
               viewModel.TreeViewModel,
               x => x.CyberSecurityLevel,
               l => string.Format(Properties.Resources.CyberSecuritySetupView_SecurityLevel_Format, l.FormatWith(Globals.Formatters.EnumDisplayNameFormatter)));
         ControlBindings
            .AddOneWayBinding<CscLabel, string, CyberSecurityTreeViewModel, string>(_summary, x => x.Text, viewModel.TreeViewModel, x => x.Summary);


         // Two-way: the level is boxed to object for the track bar's EditValue and cast back to
         // the level enum when the user moves the slider.
         ControlBindings
            .AddBinding<CscTrackBarControl, object, CyberSecurityTreeViewModel, Csc.Data.CyberSecurity.CyberSecurityLevel>(_level, x => x.EditValue,
            viewModel.TreeViewModel, x => x.CyberSecurityLevel, l => l, s => (Csc.Data.CyberSecurity.CyberSecurityLevel)s);

         // The enabled and visible state of each button follows its command, as set by these
         // binding options.
         ControlBindings
            .AddCommandBinding<CscSimpleButton, CyberSecuritySetupViewModel, ICommand>(_ok, viewModel,
               x => x.OkCommand, BindingOptions.DisableByCommand,
               BindingOptions.HideByCommand);

         ControlBindings
            .AddCommandBinding<CscSimpleButton, CyberSecuritySetupViewModel, ICommand>(_cancel, viewModel,
               x => x.CancelCommand, BindingOptions.DisableByCommand,
               BindingOptions.HideByCommand);

         // Subscribed after the bindings are in place so that a state change repaints controls
         // that already show bound values.
         viewModel.TreeViewModel.StateChanged += TreeViewModel_StateChanged;
      }

      private void TreeViewModel_StateChanged(object sender, EventArgs e)
      {
         Refresh();
      }

      private void cscTableLayoutPanel1_Paint(object sender, PaintEventArgs e)
      {
      }
   }
}
