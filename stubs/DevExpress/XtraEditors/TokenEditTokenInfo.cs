// Stand-in for DevExpress XtraEditors TokenEditTokenInfo: where a token is drawn and which token it is.
using System.Drawing;

namespace DevExpress.XtraEditors
{
    public class TokenEditTokenInfo
    {
        public TokenEditTokenInfo(TokenEditToken token, Rectangle bounds)
        {
            Token = token;
            Bounds = bounds;
            DescriptionBounds = bounds;
        }

        public TokenEditToken Token { get; }

        public Rectangle Bounds { get; }

        public Rectangle DescriptionBounds { get; set; }

        public bool Selected { get; set; }

        public bool Hovered { get; set; }

        public DevExpress.Utils.AppearanceObject PaintAppearance { get; } = new DevExpress.Utils.AppearanceObject();
    }
}
