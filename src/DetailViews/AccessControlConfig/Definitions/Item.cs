/*
 * Builds the rows of the access-control definitions grid: actions, parameters, statuses and group
 * headers. Each action, parameter and status constructor merges its item with the definition when
 * one exists and compares the original against that definition to set ItemStatus. It then attaches
 * its Updating handler and calls Update. The handlers recompute IsEdited, the HTML name through
 * ComposeDisplayName, and the info text. Action rows read the ParameterItem rows of the context's
 * ItemsTable to label their parameters, so parameter titles come from the same table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CentralServer;
using Clt.DomainResources.AccessControls.Localization;
using Garvanex.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Serialization;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions
{
	public class Item : ValidatableGridItem
	{
		/// <summary>
		/// True when construction gave the row a status other than Unchanged, or when the latest
		/// Updating handler found it edited.
		/// </summary>
		public bool IsChanged => IsSystemChanged || IsEdited;

		public bool IsSystemChanged => ItemStatus != ItemStatus.Unchanged;

		public bool IsEdited { get; set; }

		public ItemStatus ItemStatus { get; set; }

		public string Id { get; set; }

		public ImageType ImageType { get; set; }

		public string ParentId { get; set; }

		/// <summary>
		/// Set in GroupItem's constructor and, for the other rows, rewritten by their Updating
		/// handlers.
		/// </summary>
		[NotifyPropertyChanged(false)]
		public string HtmlDisplayName { get; set; }

		[NotifyPropertyChanged(false)]
		public string HtmlInfo { get; set; }

		public Item()
			: base(null)
		{
		}

		/// <summary>
		/// Builds the icon and text, then adds markers by status. Unchanged rows get a bold
		/// asterisk only when edited. New and Updated rows always get one, and New also gets a
		/// small grey italic "(new)". Orphan rows grey the icon, text and asterisk and add
		/// "(removed)". Any other status returns just icon and text.
		/// </summary>
		private string ComposeDisplayName(string imageTag, string text, ItemStatus status, bool edited)
		{
			string arg = CsObjectHelpers.CombineImageTitle(imageTag, text);
			switch (status)
			{
				case ItemStatus.Unchanged:
					if (edited)
					{
						arg = CsObjectHelpers.CombineImageTitle(imageTag, text) + DxHtmlTools.Bold("*");
					}
					break;
				case ItemStatus.New:
					arg = CsObjectHelpers.CombineImageTitle(imageTag, text) + DxHtmlTools.Bold("*") + DxHtmlTools.Color(DxHtmlTools.Size(DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(" (new)")), 0, DxHtmlTools.SizeKind.Smaller), UiGlobals.DisabledTextColor);
					break;
				case ItemStatus.Updated:
					arg = CsObjectHelpers.CombineImageTitle(imageTag, text) + DxHtmlTools.Bold("*");
					break;
				case ItemStatus.Orphan:
					arg = CsObjectHelpers.CombineImageTitle(DxHtmlTools.Color(imageTag, UiGlobals.DisabledTextColor), DxHtmlTools.Color(text, UiGlobals.DisabledTextColor)) + DxHtmlTools.Color(DxHtmlTools.Bold("*"), UiGlobals.DisabledTextColor) + DxHtmlTools.Color(DxHtmlTools.Size(DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(" (removed)")), 0, DxHtmlTools.SizeKind.Smaller), UiGlobals.DisabledTextColor);
					break;
			}
			return arg;
		}

		public class ActionItem : Item
		{
			private readonly DefinitionsPageViewModel _context;

			private readonly CentralServer.SecurityAction _originalAction;

			public List<string> HtmlParameters { get; private set; }

			public CentralServer.SecurityAction Action { get; }

			public CentralServer.SecurityAction ActionDefinition { get; }

			/// <summary>
			/// The shown Action is the definition with the caller's Flags kept, so the definition
			/// supplies every other field.
			/// </summary>
			public ActionItem(CentralServer.SecurityAction action, CentralServer.SecurityAction actionDefinition, CentralServer.SecurityAction originalAction, DefinitionsPageViewModel context)
			{
				ImageType = (ImageType)0;
				// The Id is taken from the unmerged action's Type and Token.
				Id = $"Action:{action.Type}:{action.Token}";
				if (actionDefinition != null)
				{
					Merge(ref action, actionDefinition);
				}
				// flag is true when merging the definition onto the original changes it, that is,
				// when the definition differs from the original in some field other than Flags.
				bool flag = false;
				if (originalAction != null && actionDefinition != null)
				{
					CentralServer.SecurityAction action2 = originalAction;
					Merge(ref action2, actionDefinition);
					flag = !EqualityComparer.Default.Compare(originalAction, action2);
				}
				Action = action;
				ActionDefinition = actionDefinition;
				_originalAction = originalAction;
				_context = context;
				// Each later check overrides the earlier ones, so Orphan beats New, New beats
				// Updated, and Updated beats Unchanged. A row with neither original nor definition
				// ends up Orphan once data is loaded.
				ItemStatus = ItemStatus.Unchanged;
				if (flag)
				{
					ItemStatus = ItemStatus.Updated;
				}
				if (_originalAction == null)
				{
					ItemStatus = ItemStatus.New;
				}
				// Orphan applies only after the context reports its data loaded; before that, a
				// missing definition leaves the earlier status.
				if (ActionDefinition == null && _context.IsDataLoaded)
				{
					ItemStatus = ItemStatus.Orphan;
				}
				// HtmlDisplayName, HtmlInfo, IsEdited and HtmlParameters are set only in
				// UpdateFields, which runs through this Updating event.
				base.Updating += ActionItem_Updating;
				Update();
			}

			private void ActionItem_Updating(object sender, EventArgs e)
			{
				UpdateFields();
			}

			/// <summary>
			/// Lazily maps each token in Action.Params to a parameter icon plus token and title.
			/// Titles are looked up among the ParameterItem rows in ItemsTable, and tokens with no
			/// such row are labelled with Resources.Unknown. ToDictionary throws if two parameter
			/// rows share a token.
			/// </summary>
			private IEnumerable<string> GenerateHtmlParametersText()
			{
				Dictionary<string, string> parameters = _context.ItemsTable.Items.OfType<ParameterItem>().ToDictionary((ParameterItem x) => x.Parameter.Token, (ParameterItem x) => x.Parameter.Title);
				string[] @params = Action.Params;
				foreach (string item in @params)
				{
					if (parameters.TryGetValue(item, out var value))
					{
						yield return CsObjectHelpers.CombineImageTitle(DxHtmlTools.CreateImageTag((ImageType)47), DxHtmlTools.EscapeHtmlTags(CsObjectHelpers.ComposeTitleWithId(item, value)));
					}
					else
					{
						yield return CsObjectHelpers.CombineImageTitle(DxHtmlTools.CreateImageTag((ImageType)47), DxHtmlTools.EscapeHtmlTags(CsObjectHelpers.ComposeTitleWithId(item, Resources.Unknown)));
					}
				}
			}

			/// <summary>
			/// Replaces action with a serialization clone of the definition carrying over only
			/// Flags, so the definition object itself is not modified.
			/// </summary>
			private static void Merge(ref CentralServer.SecurityAction action, CentralServer.SecurityAction actionDefinition)
			{
				CentralServer.SecurityAction securityAction = JsonHelper.CloneBySerialization(actionDefinition);
				securityAction.Flags = action.Flags;
				action = securityAction;
			}

			private void UpdateFields()
			{
				// The comparison is against the unmerged original, so changes supplied by the
				// definition alone can mark the row edited.
				bool flag = !EqualityComparer.Default.Compare(Action, _originalAction);
				IsEdited = flag;
				string statusTitle = AccessControlsLocalization.GetStatusTitle(Action.Token, Action.Title);
				HtmlDisplayName = ComposeDisplayName(DxHtmlTools.CreateImageTag(ImageType), DxHtmlTools.EscapeHtmlTags(statusTitle), ItemStatus, flag);
				// Flags show as text only when non-zero; zero leaves the info cell empty.
				HtmlInfo = ((Action.Flags != 0) ? DxHtmlTools.EscapeHtmlTags(Action.Flags.ToString()) : string.Empty);
				// Orphan rows grey the info text to match their greyed name.
				if (ItemStatus == ItemStatus.Orphan)
				{
					HtmlInfo = DxHtmlTools.Color(HtmlInfo, UiGlobals.DisabledTextColor);
				}
				// Materializing here fixes the labels to the parameter rows present at this
				// update.
				HtmlParameters = GenerateHtmlParametersText().ToList();
			}
		}

		public class GroupItem : Item
		{
			private readonly DefinitionsPageViewModel _context;

			/// <summary>
			/// Header row whose name is built once here. Unlike the other rows, it attaches no
			/// Updating handler.
			/// </summary>
			public GroupItem(ImageType imageType, string title, string id, DefinitionsPageViewModel context)
			{
				_context = context;
				ImageType = imageType;
				Id = id;
				HtmlDisplayName = CsObjectHelpers.CombineImageTitle(DxHtmlTools.CreateImageTag(ImageType), DxHtmlTools.EscapeHtmlTags(title));
			}
		}

		public class ParameterItem : Item
		{
			private readonly DefinitionsPageViewModel _context;

			private readonly CentralServer.SecurityActionParameter _originalParameter;

			private readonly CentralServer.SecurityActionParameterValue _originalValue;

			public CentralServer.SecurityActionParameter Parameter { get; }

			public CentralServer.SecurityActionParameterValue Value { get; set; }

			public CentralServer.SecurityActionParameter ParameterDefinition { get; }

			/// <summary>
			/// Follows the same status rules as ActionItem, but the displayed parameter is the
			/// whole definition, and Value is the caller's value unchanged.
			/// </summary>
			public ParameterItem(CentralServer.SecurityActionParameter parameter, CentralServer.SecurityActionParameterValue value, CentralServer.SecurityActionParameter parameterDefinition, CentralServer.SecurityActionParameter originalParameter, CentralServer.SecurityActionParameterValue originalValue, DefinitionsPageViewModel context)
			{
				_context = context;
				ImageType = (ImageType)0;
				Id = "Parameter:" + parameter.Token;
				if (parameterDefinition != null)
				{
					Merge(ref parameter, ref value, parameterDefinition);
				}
				bool flag = false;
				// Because Merge keeps nothing from the original, flag is true whenever the
				// definition differs from the original in any field.
				if (originalParameter != null && parameterDefinition != null)
				{
					CentralServer.SecurityActionParameter parameter2 = originalParameter;
					Merge(ref parameter2, ref value, parameterDefinition);
					flag = !EqualityComparer.Default.Compare(originalParameter, parameter2);
				}
				Parameter = parameter;
				_originalParameter = originalParameter;
				_originalValue = originalValue;
				ParameterDefinition = parameterDefinition;
				Value = value;
				ItemStatus = ItemStatus.Unchanged;
				if (flag)
				{
					ItemStatus = ItemStatus.Updated;
				}
				if (_originalParameter == null)
				{
					ItemStatus = ItemStatus.New;
				}
				if (ParameterDefinition == null && _context.IsDataLoaded)
				{
					ItemStatus = ItemStatus.Orphan;
				}
				base.Updating += ParameterItem_Updating;
				Update();
			}

			/// <summary>
			/// Replaces parameter entirely with a clone of the definition, keeping no field from
			/// the incoming parameter. The value argument is not altered.
			/// </summary>
			private static void Merge(ref CentralServer.SecurityActionParameter parameter, ref CentralServer.SecurityActionParameterValue value, CentralServer.SecurityActionParameter parameterDefinition)
			{
				CentralServer.SecurityActionParameter securityActionParameter = JsonHelper.CloneBySerialization(parameterDefinition);
				parameter = securityActionParameter;
			}

			private void ParameterItem_Updating(object sender, EventArgs e)
			{
				// The row counts as edited when the parameter or its value differs from the
				// originals passed to the constructor.
				bool flag = !EqualityComparer.Default.Compare(Parameter, _originalParameter) || !EqualityComparer.Default.Compare(Value, _originalValue);
				IsEdited = flag;
				HtmlDisplayName = ComposeDisplayName(DxHtmlTools.CreateImageTag(ImageType), DxHtmlTools.EscapeHtmlTags(Parameter.Title), ItemStatus, flag);
				HtmlInfo = ((Parameter.Flags != 0) ? DxHtmlTools.EscapeHtmlTags(Parameter.Flags.ToString()) : string.Empty);
				if (ItemStatus == ItemStatus.Orphan)
				{
					HtmlInfo = DxHtmlTools.Color(HtmlInfo, UiGlobals.DisabledTextColor);
				}
			}
		}

		public class StatusItem : Item
		{
			private readonly DefinitionsPageViewModel _context;

			private readonly CentralServer.SecurityStatus _originalStatus;

			public CentralServer.SecurityStatus Status { get; }

			public CentralServer.SecurityStatus StatusDefinition { get; }

			/// <summary>
			/// Follows the same status precedence as ActionItem; Id is built from the unmerged
			/// status's Type and Token.
			/// </summary>
			public StatusItem(CentralServer.SecurityStatus status, CentralServer.SecurityStatus statusDefinition, CentralServer.SecurityStatus originalStatus, DefinitionsPageViewModel context)
			{
				_context = context;
				ImageType = (ImageType)0;
				Id = $"Status:{status.Type}:{status.Token}";
				if (statusDefinition != null)
				{
					Merge(ref status, statusDefinition);
				}
				// flag is true when the definition differs from the original in some field other
				// than Severity and Flags.
				bool flag = false;
				if (originalStatus != null && statusDefinition != null)
				{
					CentralServer.SecurityStatus status2 = originalStatus;
					Merge(ref status2, statusDefinition);
					flag = !EqualityComparer.Default.Compare(originalStatus, status2);
				}
				Status = status;
				_originalStatus = originalStatus;
				StatusDefinition = statusDefinition;
				ItemStatus = ItemStatus.Unchanged;
				if (flag)
				{
					ItemStatus = ItemStatus.Updated;
				}
				if (_originalStatus == null)
				{
					ItemStatus = ItemStatus.New;
				}
				if (StatusDefinition == null && _context.IsDataLoaded)
				{
					ItemStatus = ItemStatus.Orphan;
				}
				base.Updating += StatusItem_Updating;
				Update();
			}

			/// <summary>
			/// Keeps Severity and Flags from the incoming status and takes every other field from a
			/// clone of the definition.
			/// </summary>
			private static void Merge(ref CentralServer.SecurityStatus status, CentralServer.SecurityStatus statusDefinition)
			{
				CentralServer.SecurityStatus securityStatus = JsonHelper.CloneBySerialization(statusDefinition);
				securityStatus.Severity = status.Severity;
				securityStatus.Flags = status.Flags;
				status = securityStatus;
			}

			private void StatusItem_Updating(object sender, EventArgs e)
			{
				bool flag = !EqualityComparer.Default.Compare(Status, _originalStatus);
				IsEdited = flag;
				string statusTitle = AccessControlsLocalization.GetStatusTitle(Status.Token, Status.Title);
				// The icon is tinted with the context's color for this severity, or with
				// Color.Transparent when that severity has no entry.
				HtmlDisplayName = ComposeDisplayName(DxHtmlTools.Color(DxHtmlTools.CreateImageTag((ImageType)125), _context.SeverityColors.TryGetValue(Status.Severity, out var value) ? value : Color.Transparent), DxHtmlTools.EscapeHtmlTags(statusTitle), ItemStatus, flag);
				HtmlInfo = ((Status.Flags != 0) ? DxHtmlTools.EscapeHtmlTags(Status.Flags.ToString()) : string.Empty);
				if (ItemStatus == ItemStatus.Orphan)
				{
					HtmlInfo = DxHtmlTools.Color(HtmlInfo, UiGlobals.DisabledTextColor);
				}
			}
		}
	}
}
