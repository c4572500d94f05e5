/*
 * Sets up the shared channel grid with six columns: icon, source, id, type, stream type and
 * enabled state. Each column reads from SharedChannelsTableItem or its wrapped SharedChannel. The
 * first three columns cannot be moved by the user, and the id column appears only when the ShowIds
 * setting is on.
 */
using System;

using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Data;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Configuration.SharedChannels
{	
	public class SharedChannelsTableView : TableView<SharedChannelsTableItem, SharedChannelsTableViewModel>
	{
		public SharedChannelsTableView()
		{
			// The icon column has no caption and a fixed 30-pixel width, and it is left out of
			// search. It sorts and groups by the "ObjectType" field instead of by the image value.
			GridViewBinder
				.AddColumn(
					c => c.NewColumn<SharedChannelsTableItem, ImageType>(GridColumnType.Icon, Resources.IconColumn_Caption, 30, x => x.ImageType)
						.HideCaption()
						.FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
						.AllowHtmlDraw()
						.SetFixedWidth()
						.Search(false)
						.Do(x => x.GridColumn.FieldNameSortGroup = "ObjectType")
						.Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
				.AddColumn(
					c => c.NewTextColumn<SharedChannelsTableItem, int>(Resources.SharedChannelsTableView_SourceColumn_Caption, 200, x => x.SharedChannel.SourceId)
						.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
						.CompareWith(UiGlobals.Comparers.DefaultStringComparer)
						.Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
				.AddColumn(
					c => c.NewColumn<BaseCsObjectTableItem, int>(Resources.SharedChannelsTableView_IdColumn_Caption, 75, x => x.Id)
						.FormatWith(Globals.Formatters.IdFormatter)
						.SetAllowed(Settings.Default.ShowIds)
						.Do(x => x.GridColumn.OptionsColumn.AllowMove = false))
				.AddColumn(
					c => c.NewTextColumn<SharedChannelsTableItem, SharedChannelTypes>(Resources.SharedChannelsTableView_TypeColumn_Caption, 100, x => x.SharedChannel.Type)
						.FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
				.AddColumn(
					c => c.NewTextColumn<SharedChannelsTableItem, StreamType>(Resources.SharedChannelsTableView_StreamTypeColumn_Caption, 100, x => x.StreamType)
						.FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
				.AddColumn(
					c => c.NewColumn<SharedChannelsTableItem, bool>(GridColumnType.CheckBox, Resources.SharedChannelsTableView_IsEnabledColumn_Caption, 75, x => x.SharedChannel.IsEnabled)
						.AlignText(DevExpress.Utils.HorzAlignment.Near, true)
						.FormatWith(Globals.Formatters.EnabledDisabledFormatter));
		}
	}
}
