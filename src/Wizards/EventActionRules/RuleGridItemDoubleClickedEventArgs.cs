namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System;

	/// <summary>
	/// The rule grid item double clicked event args.
	/// </summary>
	public class RuleGridItemDoubleClickedEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RuleGridItemDoubleClickedEventArgs"/> class.
		/// </summary>
		/// <param name="ruleGridItem">
		/// The rule grid item.
		/// </param>
		public RuleGridItemDoubleClickedEventArgs(RuleGridItem ruleGridItem)
		{
			// The row that was double-clicked, passed to handlers as is.
			this.Item = ruleGridItem;
		}

		/// <summary>
		/// Gets the <see cref="RuleGridItem">rule grid item.</see>.
		/// </summary>
		public RuleGridItem Item { get; private set; }
	}
}
