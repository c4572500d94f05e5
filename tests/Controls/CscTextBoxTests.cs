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
                    box.TextEdit.EditValue = "localhost";

                    Assert.Equal("Host", box.Caption);
                    Assert.Equal("localhost", box.Edit.Text);
                    Assert.Same(box.TextEdit.Properties, box.TextEditProperties);
                }
            });
        }
    }
}
