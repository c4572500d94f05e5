namespace Csc.Data
{
    /// <summary>
    /// Numbers a taken resource title in brackets: "Camera (2)", "Camera (3)"…
    /// </summary>
    public class ResourceNamingStrategy : UniqueStringStrategy
    {
        public override string GetVariant(string value, int attempt)
        {
            return $"{value} ({attempt})";
        }
    }
}
