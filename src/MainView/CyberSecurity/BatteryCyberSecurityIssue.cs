/*
 * Holds plain data for the cyber-security tree. A category can point to a parent category to form
 * a chain, and an item pairs a rule id and level with an optional category, property and condition
 * text.
 */
namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
	using Csc.Data.CyberSecurity;

	public class CyberSecurityCategory
	{
		public CyberSecurityCategory(string text)
		{
			Text = text;
		}

		/// <summary>
		/// Builds a child category whose Category property refers back to its parent.
		/// </summary>
		public CyberSecurityCategory(CyberSecurityCategory category, string text)
		{
			Category = category;
			Text = text;
		}

		public CyberSecurityCategory Category { get; }
		public string Text { get; }
	}

	public class CyberSecurityItem
	{
		public CyberSecurityItem(CyberSecurityId id, CyberSecurityLevel level)
		{
			CyberSecurityId = id;
			Level = level;
		}

		public string Property { get; set; }
		public string Condition { get; set; }
		public CyberSecurityId CyberSecurityId { get; }
		public CyberSecurityCategory Category { get; set; }
		public CyberSecurityLevel Level { get; }
	}
}
