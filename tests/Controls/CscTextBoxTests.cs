/*
 * Checks CscTextBox alone and inside an auto-sizing one-column CscTableLayoutPanel. The first test
 * sets the text through one editor member, reads it through another, and compares the properties
 * objects. The second test lays out a CscTextBox with a wide caption and a CscWrapper that holds a
 * CscMRUEdit. It then measures that each control leaves room for a caption line above its editor.
 * Every control is built and measured inside UiThread.Run, after a forced layout.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Xunit;

namespace Garvanex.Shell.Tests.Controls
{
    public class CscTextBoxTests
    {
        [Fact]
        public void ShowsItsCaptionAndEditsItsText()
        {
            UiThread.Run(() =>
            {
                using (var box = new CscTextBox { Caption = "Host", Description = "Server name" })
                {
                    // The text is set through TextEdit and read back through Edit, so the test
                    // passes only while both reach the same editor's text.
                    box.TextEdit.EditValue = "localhost";

                    Assert.Equal("Host", box.Caption);
                    Assert.Equal("localhost", box.Edit.Text);
                    // Same, not Equal: TextEditProperties must be the very object
                    // TextEdit.Properties holds.
                    Assert.Same(box.TextEdit.Properties, box.TextEditProperties);
                }
            });
        }

        [Fact]
        public void FieldsInAnAutoSizeTableShowTheirEditorsUnderTheirCaptions()
        {
            UiThread.Run(() =>
            {
                // As the login view holds them: a text box, and a wrapper whose designer put the
                // editor into its undocked panel, docked to fill it.
                using (var table = new CscTableLayoutPanel { AutoSize = true, ColumnCount = 1, RowCount = 2 })
                {
                    // This caption is longer than the editor's default width, so the width check
                    // below fails unless the layout widens both the box and its editor to fit it.
                    var user = new CscTextBox { Caption = "A caption wider than the editor's default width" };
                    var host = new CscMRUEdit { Dock = DockStyle.Fill };
                    var hostWrapper = new CscWrapper { Caption = "Host" };
                    hostWrapper.Panel.Controls.Add(host);
                    hostWrapper.PanelDockStyle = null;
                    table.Controls.Add(hostWrapper, 0, 0);
                    table.Controls.Add(user, 0, 1);
                    // Forces layout now, so the sizes read below are the laid-out ones rather than
                    // the sizes the controls were created with.
                    table.PerformLayout();

                    // Measured in the box's own font, the caption's size is the lower bound that
                    // the box and its editor must reach.
                    var caption = TextRenderer.MeasureText(user.Caption, user.Font);
                    Assert.True(user.Width >= caption.Width && user.TextEdit.Width >= caption.Width, "user " + user.Size + ", its editor " + user.TextEdit.Size);
                    // The box must be as tall as caption plus editor, so the caption gets its own
                    // line above the editor.
                    Assert.True(user.Height >= caption.Height + user.TextEdit.Height, "user " + user.Size);
                    // For the wrapper, its panel must start below one caption line. The editor
                    // that fills the panel must be at least 100 pixels wide and as tall as its
                    // MaskBox's preferred height. The messages carry the bounds the layout gave.
                    Assert.True(hostWrapper.Panel.Top >= caption.Height && host.Width >= 100 && host.Height >= host.MaskBox.PreferredHeight, "host " + host.Bounds + " in " + hostWrapper.Panel.Bounds);
                }
            });
        }
    }
}
