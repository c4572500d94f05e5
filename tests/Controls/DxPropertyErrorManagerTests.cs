/*
 * Checks that DxPropertyErrorManager shows an IDataErrorInfo model's error on an editor in a view
 * and clears it when the model changes. The nested Model reports an error for Title while Title is
 * null or empty, and raises PropertyChanged from its setter. The editor is named _title, the name
 * the test relies on to tie it to the Title property.
 */
using System.ComponentModel;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Xunit;

namespace Garvanex.Shell.Tests.Controls
{
    public class DxPropertyErrorManagerTests
    {
        private class Model : IDataErrorInfo, INotifyPropertyChanged
        {
            private string _title;

            public event PropertyChangedEventHandler PropertyChanged;

            public string Title
            {
                get { return _title; }
                set
                {
                    _title = value;
                    // Raised after the field is set, so a listener that reads the indexer in
                    // response already sees the new value.
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Title)));
                }
            }

            /// <summary>
            /// Error reuses the Title check, so the whole model is in error exactly while Title is.
            /// </summary>
            public string Error => this[nameof(Title)];

            public string this[string columnName] =>
                columnName == nameof(Title) && string.IsNullOrEmpty(Title) ? "Title is required" : null;
        }

        [Fact]
        public void ShowsThePropertyErrorOnItsEditorAndClearsItWhenFixed()
        {
            UiThread.Run(() =>
            {
                using (var view = new CscXtraView())
                {
                    var title = new CscTextBox { Name = "_title" };
                    view.Controls.Add(title);
                    var model = new Model();

                    // Only DataSource is set here, with no property change yet. The error must
                    // already show, because a new Model's Title is null.
                    using (new DxPropertyErrorManager(view) { DataSource = model })
                    {
                        Assert.Equal("Title is required", title.TextEdit.ErrorText);

                        // Setting Title raises PropertyChanged. The check below needs the manager
                        // to react to that event and clear the text.
                        model.Title = "Camera 1";

                        Assert.True(string.IsNullOrEmpty(title.TextEdit.ErrorText));
                    }
                }
            });
        }
    }
}
