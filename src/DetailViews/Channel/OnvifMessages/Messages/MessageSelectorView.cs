/*
 * Dialog view that lists notification messages in a MessagesTreeListView placed with the inherited
 * header. The tree is handed to the base class as its TableControl, which the selection dialog
 * works through.
 */
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages
{
  public partial class MessageSelectorView : TableSelectorView
  {
    public MessageSelectorView() => InitializeComponent();

    protected override void Dispose(
      bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof (MessageSelectorView));
      _tree = new MessagesTreeListView();
      this.SuspendLayout();
      resources.ApplyResources(_header.ControlPanel, "_header.Panel");
      this._header.HeaderOptions.Text = "Notification messages";
      resources.ApplyResources(_header, "_header");
      resources.ApplyResources(_tree, "_tree");
      _tree.Name = "_tree";
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(_tree);
      this.Name = nameof (MessageSelectorView);
      TableControl = _tree;
      this.Controls.SetChildIndex(this._header, 0);
      this.Controls.SetChildIndex(_tree, 0);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private IContainer components;
    private MessagesTreeListView _tree;
  }
}
