using Garvanex.Shell.Properties;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Shell.Helpers;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
  public class ChannelView : Garvanex.Shell.Views.DetailViews.CsObjectView
  {
    private System.ComponentModel.IContainer components;

    public ChannelView()
    {
      this.InitializeComponent();
      // The generators are lambdas, so each call builds a fresh editor view and view model for the
      // details page instead of sharing one instance.
      var detailsInfo = new ViewInfo
      {
        Text = Resources.ChannelView_ChannelView_Text,
        Image = ImageHelper.GetImage16(ImageType.Parameter),
        ViewGenerator = (vm) => new ChannelDetailView
        {
          ViewModel = vm
        },
        ViewModelGenerator = () => new Views.DetailViews.Channel.ChannelDetailViewModel()
      };
      this.ViewInfos.Add(PageViewType.Details, detailsInfo);

      ViewModel = new ChannelViewModel();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never creates this container, so components stays null and the check
      // keeps Dispose from throwing.
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelView));
      this.SuspendLayout();
      // 
      // ChannelView
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "ChannelView";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
