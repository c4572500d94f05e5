namespace Csc.Data.CyberSecurity
{
    /// <summary>
    /// The protection level a check belongs to; Basic is the default of new settings.
    /// </summary>
    public enum CyberSecurityLevel
    {
        Basic,
        Low,
        Medium,
        High,
        VeryHigh,
        STIGCat2,
        STIGCat1,
        UserDefined,
        Warning
    }
}
