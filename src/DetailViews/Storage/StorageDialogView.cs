/*
 * Multi-page dialog view for storage settings that binds to StorageDialogViewModel and takes its
 * OK and Cancel button labels from resources.
 */
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Storage;

/// <summary>
/// The storage dialog view.
/// </summary>
public partial class StorageDialogView : MultiDetailPageView
{
    public StorageDialogView()
    {
        InitializeComponent();

        ViewModelType = typeof (StorageDialogViewModel);
        
        _okButton.Text = Garvanex.Shell.Properties.Resources.StorageDialogView_OkButtonText;
        _cancelButton.Text = Garvanex.Shell.Properties.Resources.StorageDialogView_CancelButtonText;
    }
}
