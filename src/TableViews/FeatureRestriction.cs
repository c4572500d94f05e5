/*
 * Grants or denies access depending on whether the global feature set contains all, or any, of the
 * required features, with the result optionally inverted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Csc.Data;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.TableViews
{
	public class FeatureRestriction : IRestriction
	{
		private readonly IReadOnlyCollection<Feature> _features;
		private readonly FeatureRestrictionType _restrictionType;
		private readonly bool _contains;

		public FeatureRestriction(IEnumerable<Feature> requiredFeatures)
		{
			_contains = true;
			_restrictionType = FeatureRestrictionType.All;
			// The features are copied into a new list, so later changes to the caller's sequence
			// have no effect; a null sequence throws ArgumentNullException.
			_features = new List<Feature>(requiredFeatures).AsReadOnly();
		}

		public FeatureRestriction(FeatureRestrictionType restrictionType, bool contains, IEnumerable<Feature> requiredFeatures)
		{
			_contains = contains;
			_restrictionType = restrictionType;
			_features = new List<Feature>(requiredFeatures).AsReadOnly();
		}

		public FeatureRestriction(params Feature[] requiredObjectType) : this((IEnumerable<Feature>)requiredObjectType)
		{
		}

		public FeatureRestriction(FeatureRestrictionType restrictionType, bool contains,
		                          params Feature[] requiredObjectType) :
			this(restrictionType, contains, (IEnumerable<Feature>)requiredObjectType)
		{
		}

		public bool CheckAccess()
		{
			// Example: required features {A, B} with only A enabled gives false for All and true
			// for Any; with contains false, Any then yields false.
			var result = false;

			if (_features != null)
			{
				switch (_restrictionType)
				{
					case FeatureRestrictionType.All:
						// An empty feature list gives true for All and false for Any.
						result = _features.All(Globals.Features.Contains);
						break;

					case FeatureRestrictionType.Any:
						result = _features.Any(Globals.Features.Contains);
						break;

					default: throw new ArgumentOutOfRangeException();
				}
			}

			if (!_contains) return !result;

			return result;
		}
	}
}
