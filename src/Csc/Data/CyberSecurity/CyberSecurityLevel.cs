namespace Csc.Data.CyberSecurity
{
    /// <summary>
    /// The protection level a check belongs to, as the level slider numbers them (None, Low, Medium,
    /// High); the checks name the first three also by their standards (Basic, STIG category 2 and 1).
    /// </summary>
    public enum CyberSecurityLevel
    {
        None,
        Low,
        Basic = Low,
        Medium,
        STIGCat2 = Medium,
        High,
        STIGCat1 = High,
        VeryHigh,
        UserDefined,
        Warning
    }
}
