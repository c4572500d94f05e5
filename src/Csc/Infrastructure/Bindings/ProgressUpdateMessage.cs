namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A step of a long operation shown by DialogUtils.DoWithUiProgressAsync: its text and, when
    /// set, its percentage (0-100).
    /// </summary>
    public class ProgressUpdateMessage
    {
        public string Text { get; set; }

        public int? Value { get; set; }
    }
}
