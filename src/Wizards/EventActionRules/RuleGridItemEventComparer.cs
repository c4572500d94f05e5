namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System.Collections.Generic;

	using Csc.Infrastructure.Utililities;

	/// <summary>
	/// The rule grid item event comparer.
	/// </summary>
	public class RuleGridItemEventComparer : IEqualityComparer<RuleGridItem>
	{
		#region Public Methods and Operators

		/// <summary>
		/// Determines whether the specified objects are equal.
		/// </summary>
		/// <param name="x">
		/// Item to compare.
		/// </param>
		/// <param name="y">
		/// Item to compare.
		/// </param>
		/// <returns>
		/// The <see cref="bool"/>.
		/// </returns>
		public bool Equals(RuleGridItem x, RuleGridItem y)
		{
			// Two rows are equal when they share both source and event, whatever their targets or
			// actions; null items are not accepted.
			return x.Rule.EventId == y.Rule.EventId && x.Rule.SourceId == y.Rule.SourceId;
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <param name="obj">
		/// Object to calculate hash code.
		/// </param>
		/// <returns>
		/// The hash code.
		/// </returns>
		public int GetHashCode(RuleGridItem obj)
		{
			// Hashes the same two ids that Equals compares, so equal items always get equal hash
			// codes.
			return HashHelper.GetHashCode(obj.Rule.SourceId, obj.Rule.EventId);
		}

		#endregion
	}
}
