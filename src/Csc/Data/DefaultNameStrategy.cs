namespace Csc.Data
{
    /// <summary>
    /// Numbers a taken name after a space: "Camera 2", "Camera 3"…
    /// </summary>
    public class DefaultNameStrategy : UniqueStringStrategy
    {
        public override string GetVariant(string value, int attempt)
        {
            return $"{value} {attempt}";
        }
    }
}
