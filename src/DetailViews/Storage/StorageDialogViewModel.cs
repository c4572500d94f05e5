/*
 * Dialog model for storage settings that shows the storage icon and rebuilds its caption each time
 * the changed state flips, placing the storage caption into either the changed or the unchanged
 * format.
 */
using Csc.Infrastructure.Bindings;

using System;
using System.Drawing;

namespace Garvanex.Shell.Views.DetailViews.Storage;

/// <summary>
/// The storage dialog view model.
/// </summary>
public class StorageDialogViewModel : MultiPageDialogViewModel
{
    public StorageDialogViewModel()
    {
        Caption = Garvanex.Shell.Properties.Resources.StorageDialogViewModel_Caption;
        IsChangedChanged += StorageDialogViewModel_IsChangedChanged;
    }

    public override Bitmap IconBitmap
    {
        get { return Images.icon_16_storage; }
    }

    private void StorageDialogViewModel_IsChangedChanged(object sender, EventArgs e)
    {
        string captionSource = IsChanged
            ? Garvanex.Shell.Properties.Resources.GarvanexObjectViewModel_Caption_Changed_Format
            : Garvanex.Shell.Properties.Resources.GarvanexObjectViewModel_Caption_NotChanged_Format;
        string name = Garvanex.Shell.Properties.Resources.StorageDialogViewModel_Caption;
        string stateName = null;
        // The second format argument is always null, so any {1} placeholder is rendered as an
        // empty string.
        Caption = string.Format(captionSource, name, stateName);
    }
}
