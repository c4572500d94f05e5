namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// An ImageTextProperty whose text is the value itself (empty when it has none).
    /// </summary>
    public class ObjectImageTextProperty : ImageTextProperty
    {
        public ObjectImageTextProperty(object value)
            : base(value)
        {
            Text = value?.ToString();
        }

        protected override void OnUpdatingState()
        {
            Text = Value?.ToString();
            base.OnUpdatingState();
        }
    }
}
