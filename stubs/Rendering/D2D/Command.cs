// Stand-in for the Direct2D scene library's command a controller offers at a point (shown in a context menu).
namespace Csc.D2D
{
    public class Command
    {
        public Command(string id, bool enabled)
        {
            Id = id;
            Enabled = enabled;
        }

        public string Id { get; }

        public bool Enabled { get; }
    }
}
