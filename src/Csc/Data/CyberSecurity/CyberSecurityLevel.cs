using System.ComponentModel;

namespace Csc.Data.CyberSecurity
{
    /// <summary>
    /// The protection level a check belongs to, as the level slider numbers them (None, Low, Medium,
    /// High); the checks name the first three also by their standards (Basic, STIG category 2 and 1),
    /// which show by the level's name.
    /// </summary>
    public enum CyberSecurityLevel
    {
        None,
        Low,
        [Description("Low")]
        Basic = Low,
        Medium,
        [Description("Medium")]
        STIGCat2 = Medium,
        High,
        [Description("High")]
        STIGCat1 = High,
        VeryHigh,
        UserDefined,
        Warning
    }
}
