// Stand-in for DevExpress XtraEditors TokenEditTokenInfo: where a token is drawn and which token it is.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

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
    }
}
