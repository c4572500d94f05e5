using Csc.Data;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// An information icon that can be clicked (to show details).
    /// </summary>
    public class CscSimpleInfoImageButton : CscIconButton
    {
        public CscSimpleInfoImageButton()
        {
            Image = UiGlobals.ImageStore16.GetImage(ImageType.Info);
            ImageAlignToText = ImageAlignToText.LeftCenter;
        }
    }
}
