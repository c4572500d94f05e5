namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;

	using Garvanex.Controls;
	using Csc.Data;
	using Csc.Infrastructure;
	using Csc.Infrastructure.Extensions;
	using Csc.Infrastructure.Tools;
	using Csc.Infrastructure.Utililities;
	using Csc.Infrastructure.Utililities.Controls;
	using Garvanex.Shell.Helpers;
	using Garvanex.Shell.Properties;
	using Garvanex.Shell.Views.TableViews;

	using CentralServer;

	/// <summary>
	/// The rule grid item.
	/// </summary>
	[SuppressMessage("ReSharper", "NonReadonlyMemberInGetHashCode")]
	public class RuleGridItem : TableItem, IChangeable, System.ICloneable, ICalculatable
	{
		#region Static Fields

		/// <summary>
		/// The event comparer.
		/// </summary>
		public static readonly RuleGridItemEventComparer EventComparer = new RuleGridItemEventComparer();

		#endregion

		#region Fields

		/// <summary>
		/// The original rule.
		/// </summary>
		private readonly EventActionRule _originalRule;
		#endregion
		
		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="RuleGridItem"/> class.
		/// </summary>
		/// <param name="eventActionRule">
		/// The event action rule.
		/// </param>
		public RuleGridItem(EventActionRule eventActionRule)
		{
			// The baseline is a separate clone so that edits made through Rule never touch it;
			// IsChanged compares against this copy.
			this._originalRule = (EventActionRule)eventActionRule.Clone();
			// Rule gets its own clone too, so neither copy is shared with the caller's instance.
			this.Rule = (EventActionRule)eventActionRule.Clone();
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the action html.
		/// </summary>
		public string ActionHtml { get; private set; }

		/// <summary>
		/// Gets the event html.
		/// </summary>
		public string EventHtml { get; private set; }

		/// <summary>
		/// Gets the rule.
		/// </summary>
		public EventActionRule Rule { get; }

		/// <summary>
		/// Gets the param type.
		/// </summary>
		public ParamType ParamType { get; private set; }
		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// The calculate.
		/// </summary>
		public void Calculate()
		{
			// Blank source or event names are dropped by JoinTitles, so a rule with only a source
			// shows no trailing separator.
			this.EventHtml = this.JoinTitles(
				this.Rule.SourceId.FormatWith(Globals.Formatters.ResourceHtmlDisplayNameFormatter), 
				this.Rule.EventId.FormatWith(Globals.Formatters.ResourceHtmlDisplayNameFormatter));

			var actionHtml =
				this.JoinTitles(
					this.Rule.TargetId.FormatWith(Globals.Formatters.ResourceHtmlDisplayNameFormatter), 
					CsObjectHelpers.GetActionHtmlDisplayString(this.Rule.ActionId, this.Rule.TargetId, this.Rule.ActionParameter, Globals.CurrentSession.DataReader.Cache));

			// Stays null until the first part is added, so the separators below are only inserted
			// between parts and never lead the line.
			string secondLine = null;

			this.ComposeText(this.Rule.ConditionId, ref secondLine, "  ");

			this.ComposeText(this.Rule.ScheduleId, ref secondLine, "  ");

			if (CsObjectHelpers.IsTimerSet(this.Rule))
			{
				var timerString = CsObjectHelpers.GetTimerString(this.Rule);
				if (secondLine != null)
				{
					secondLine += "  ";
				}

				// The timer icon is added only when the image store holds it; otherwise the timer
				// text is shown in italics alone.
				secondLine += UiGlobals.ImageStore16.Contains(ImageType.Timer) ? DxHtmlTools.AppendImageTag(string.Empty, ImageType.Timer) + " " + DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(timerString)) : DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(timerString));
			}

			// Action parameter
			var action = this.Rule.ActionId != 0 ? Globals.CurrentSession.DataReader.Cache.GetItemOrDefault<Action>(this.Rule.ActionId) : null;
			// A zero ActionId or an action missing from the cache gives ParamType.None, so no
			// parameter label is appended.
			var type = this.GetParamType(action);

			// Check action parameter for auto source
			this.ParamType = type;
			// The parameter kind label is added before the parameter value, so the value follows
			// it after ": ".
			this.ComposeActionParameterText(type, ref secondLine);

			// A parameterised action with no parameter chosen shows "auto" when the event source
			// can supply it, otherwise "not specified".
			if (type != ParamType.None && this.Rule.ActionParameterId == 0)
			{
				if (this.Rule.GetIsEventSourceSupported(Globals.CurrentSession.DataReader.Cache))
				{
					this.ComposeText(Resources.RuleGridItem_CalculateFields_auto, ref secondLine, ": ");
				}
				else
				{
					this.ComposeText(Resources.RuleGridItem_CalculateFields_not_specified, ref secondLine, ": ");
				}
			}
			else
			{
				// For a ParamType.None rule with a zero ActionParameterId this adds nothing,
				// because ComposeText skips zero ids.
				this.ComposeText(this.Rule.ActionParameterId, ref secondLine, ": ");
			}

			if (!string.IsNullOrEmpty(secondLine))
			{
				// The second line is placed under the titles after a small spacer line and an
				// indent.
				actionHtml = actionHtml + @"<br><size=4> <br></size>        " + secondLine;
			}
			
			this.ActionHtml = actionHtml;
		}

		/// <summary>
		/// Gets a value indicating whether is changed.
		/// </summary>
		public bool IsChanged
		{
			get
			{
				// Compares the edited rule with the clone taken at construction, so setting a
				// field back to its first value clears the flag.
				return !CsObjectEqualityComparer.Default.Equals(this._originalRule, this.Rule);
			}
		}

		/// <summary>
		/// The reset changes.
		/// </summary>
		public void ResetChanges()
		{
		}

		/// <summary>
		/// The revert changes.
		/// </summary>
		public void RevertChanges()
		{
		}

		/// <summary>
		/// The detecting changes.
		/// </summary>
		public event System.EventHandler DetectingChanges;

		/// <summary>
		/// The clone.
		/// </summary>
		/// <returns>
		/// The <see cref="object"/>.
		/// </returns>
		public object Clone()
		{
			// Built from the baseline, so the copy does not carry edits made to Rule.
			return new RuleGridItem(this._originalRule);
		}

		/// <summary>
		/// Gets action status.
		/// </summary>
		/// <returns>
		/// The <see cref="bool"/>.
		/// </returns>
		public bool GetHasAction()
		{
			// A rule counts as having an action when either the action or the target is set.
			return this.Rule.ActionId != 0 || this.Rule.TargetId != 0;
		}

		#endregion

		/// <summary>
		/// The get key equality comparer.
		/// </summary>
		/// <returns>
		/// The <see cref="IEqualityComparer"/>.
		/// </returns>
		public static IEqualityComparer<RuleGridItem> GetKeyEqualityComparer()
		{
			return new RuleGridItemKeyEqualityComparer();
		}

		/// <summary>
		/// The get param type.
		/// </summary>
		/// <param name="action">
		/// The action.
		/// </param>
		/// <returns>
		/// The <see cref="ParamType"/>.
		/// </returns>
		private ParamType GetParamType(Action action)
		{
			if (action == null)
			{
				return ParamType.None;
			}

			switch (action.ActionType)
			{
				case ActionTypes.CreateSnapshot:
				case ActionTypes.CleanBookmarksFromUsb:
				{
					return ParamType.ChannelForSnapshot;
				}

				case ActionTypes.SendEventToClient:
				{
					return ParamType.ChannelForSendEventToClient;
				}

				case ActionTypes.CreateBookmark:
				{
					return ParamType.ChannelForCreateBookmark;
				}

				case ActionTypes.CameraBolidOrion:
				{
					return ParamType.ChannelForBolidOrionCamera;
				}

				case ActionTypes.AccessControlDoorMode:
				{
					return ParamType.AccessControlDoor;
				}

				case ActionTypes.AccessControlSecurityPartitionState:
				{
					return ParamType.AccessControlSecurityPartition;
				}

				case ActionTypes.AccessControlSecurityZoneState:
				{
					return ParamType.AccessControlSecurityZone;
				}

				case ActionTypes.AccessControlSecurityOutputState:
				{
					return ParamType.AccessControlSecurityOutput;
				}

				case ActionTypes.EnableDisableDigitalInput:
				case ActionTypes.EnableDisableDigitalOutput:
				{
					return ParamType.Channel;
				}

				case ActionTypes.RaiseAndLowertPtzPin:
				{
					// This action takes a channel parameter only when the target is the rule's own
					// server; any other target gives None.
					if (this.Rule.TargetId == this.Rule.ServerId)
					{
						return ParamType.Channel;
					}

					break;
				}
			}

			return ParamType.None;
		}

		/// <summary>
		/// The get update equality comparer.
		/// </summary>
		/// <returns>
		/// The <see cref="IEqualityComparer"/>.
		/// </returns>
		public static IEqualityComparer<RuleGridItem> GetUpdateEqualityComparer()
		{
			return new RuleGridItemUpdateEqualityComparer();
		}

		/// <summary>
		/// The compose action parameter text.
		/// </summary>
		/// <param name="type">
		/// The type.
		/// </param>
		/// <param name="text">
		/// The text.
		/// </param>
		private void ComposeActionParameterText(ParamType type, ref string text)
		{
			if (type == ParamType.None)
			{
				return;
			}

			if (text != null)
			{
				text = text + "  ";
			}

			// Falls back to ImageType.None when the enum member has no ImageTypeAttribute.
			var imageType = type.GetEnumAttributes<ImageTypeAttribute>().FirstOrDefault()?.ImageType ?? ImageType.None;
			var name = type.GetEnumDisplayName().ToLower();

			text = text +
						(UiGlobals.ImageStore16.Contains(imageType) ?
							DxHtmlTools.AppendImageTag(string.Empty, imageType) + " " + DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(name)) :
							DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(name)));
		}

		/// <summary>
		/// The compose text.
		/// </summary>
		/// <param name="resourceId">
		/// The resource id.
		/// </param>
		/// <param name="text">
		/// The text.
		/// </param>
		/// <param name="separator">
		/// The separator.
		/// </param>
		private void ComposeText(int resourceId, ref string text, string separator)
		{
			// Zero marks an unset id and adds nothing, not even the separator.
			if (resourceId == 0)
			{
				return;
			}

			if (text != null)
			{
				text = text + separator;
			}

			text = text + DxHtmlTools.Italize(resourceId.FormatWith(Globals.Formatters.ResourceHtmlDisplayNameFormatter));
		}

		/// <summary>
		/// The compose text.
		/// </summary>
		/// <param name="part">
		/// The part.
		/// </param>
		/// <param name="text">
		/// The text.
		/// </param>
		/// <param name="separator">
		/// The separator.
		/// </param>
		private void ComposeText(string part, ref string text, string separator)
		{
			// Only null is skipped; an empty string still adds the separator and an empty italic
			// run.
			if (part == null)
			{
				return;
			}

			if (text != null)
			{
				text = text + separator;
			}

			text = text + DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(part));
		}

		/// <summary>
		/// The join titles.
		/// </summary>
		/// <param name="titles">
		/// The titles.
		/// </param>
		/// <returns>
		/// The <see cref="string"/>.
		/// </returns>
		private string JoinTitles(params string[] titles)
		{
			// The " >> " separator is escaped because the result is rendered as HTML, and blank or
			// whitespace titles are left out.
			return string.Join(DxHtmlTools.EscapeHtmlTags(" >> "), titles.Where(x => !string.IsNullOrWhiteSpace(x)));
		}

		/// <summary>
		/// The compare source event.
		/// </summary>
		/// <param name="item1">
		/// The item 1.
		/// </param>
		/// <param name="item2">
		/// The item 2.
		/// </param>
		/// <param name="lookupData">
		/// The lookup data.
		/// </param>
		/// <returns>
		/// The <see cref="int"/>.
		/// </returns>
		public static int CompareSourceEvent(RuleGridItem item1, RuleGridItem item2, LookupData lookupData)
		{
			// Sorts by source first and by event only when sources tie, both in the default
			// resource sort order.
			var idComparison = item1.Rule.SourceId.CompareByDictionary(item2.Rule.SourceId, lookupData.GetDefaultResourceSortOrder());
			if (idComparison == 0)
			{
				idComparison = item1.Rule.EventId.CompareByDictionary(item2.Rule.EventId, lookupData.GetDefaultResourceSortOrder());
			}

			return idComparison;
		}

		/// <summary>
		/// The compare target action.
		/// </summary>
		/// <param name="item1">
		/// The item 1.
		/// </param>
		/// <param name="item2">
		/// The item 2.
		/// </param>
		/// <param name="lookupData">
		/// The lookup data.
		/// </param>
		/// <returns>
		/// The <see cref="int"/>.
		/// </returns>
		public static int CompareTargetAction(RuleGridItem item1, RuleGridItem item2, LookupData lookupData)
		{
			// Ties on target and action fall back to the rendered action text, so Calculate must
			// have run on both items first.
			var idComparison = item1.Rule.TargetId.CompareByDictionary(item2.Rule.TargetId, lookupData.GetDefaultResourceSortOrder());
			if (idComparison == 0)
			{
				idComparison = item1.Rule.ActionId.CompareByDictionary(item2.Rule.ActionId, lookupData.GetDefaultResourceSortOrder());
			}

			if (idComparison == 0)
			{
				idComparison = string.Compare(item1.ActionHtml, item2.ActionHtml, System.StringComparison.OrdinalIgnoreCase);
			}

			return idComparison;
		}

		#region RuleGridItemKeyEqualityComparer Class
		/// <summary>
		/// The rule grid item key equality comparer.
		/// </summary>
		public class RuleGridItemKeyEqualityComparer : IEqualityComparer<RuleGridItem>
		{
			/// <summary>
			/// The equals.
			/// </summary>
			/// <param name="x">
			/// The x.
			/// </param>
			/// <param name="y">
			/// The y.
			/// </param>
			/// <returns>
			/// The <see cref="bool"/>.
			/// </returns>
			public bool Equals(RuleGridItem x, RuleGridItem y)
			{
				// Two null items are equal here; one null item is equal to a non-null item only if
				// that item's Rule.Id is also null.
				return x?.Rule.Id == y?.Rule.Id;
			}

			/// <summary>
			/// The get hash code.
			/// </summary>
			/// <param name="obj">
			/// The obj.
			/// </param>
			/// <returns>
			/// The <see cref="int"/>.
			/// </returns>
			public int GetHashCode(RuleGridItem obj)
			{
				// Hashes by Id only, which is consistent with Equals matching on Id.
				return obj.Rule.Id.GetHashCode();
			}
		}
		#endregion

		#region RuleGridItemUpdateEqualityComparer Class
		/// <summary>
		/// The rule grid item update equality comparer.
		/// </summary>
		private class RuleGridItemUpdateEqualityComparer : IEqualityComparer<RuleGridItem>
		{
			/// <summary>
			/// The equals.
			/// </summary>
			/// <param name="x">
			/// The x.
			/// </param>
			/// <param name="y">
			/// The y.
			/// </param>
			/// <returns>
			/// The <see cref="bool"/>.
			/// </returns>
			public bool Equals(RuleGridItem x, RuleGridItem y)
			{
				// Matches rows whose whole rule content is the same, unlike the key comparer,
				// which matches on Id alone.
				return CsObjectEqualityComparer.Default.Equals(x?.Rule, y?.Rule);
			}

			/// <summary>
			/// The get hash code.
			/// </summary>
			/// <param name="obj">
			/// The obj.
			/// </param>
			/// <returns>
			/// The <see cref="int"/>.
			/// </returns>
			public int GetHashCode(RuleGridItem obj)
			{
				return CsObjectEqualityComparer.Default.GetHashCode(obj.Rule);
			}
		}
		#endregion
	}
}
