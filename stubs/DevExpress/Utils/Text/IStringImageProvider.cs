// Stand-in for DevExpress Utils.Text IStringImageProvider: gives the image an HTML-drawn string names by id.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils.Text
{
    public interface IStringImageProvider
    {
        Image GetImage(string id);
    }
}
