/*
 * Adds folder filtering: SetFolders stores a set of folder ids, and GetItemVisible, called on
 * every filter pass, keeps only rows whose object's folder id is in that set.
 */
using System.Collections.Generic;

using Garvanex.Shell.Views.Common.Folders;

namespace Garvanex.Shell.Views.TableViews
{
	public abstract class ConfigurationFolderFilterCsObjectTableViewModel<T> : ConfigurationCsObjectTableViewModel<T>,
	                                                                          IFolderFilter
		where T : class, IBaseCsObjectTableItem
	{
		private HashSet<int> _folderIds;

		void IFolderFilter.SetFolders(int[] folderIds, bool shouldRefresh)
		{
			// Null removes the folder restriction, while an empty array hides every row; the set
			// gives constant-time lookups per row.
			_folderIds = folderIds == null ? null : new HashSet<int>(folderIds);
			if (shouldRefresh) RefreshFilters();
		}

		public override void ConfigureServices()
		{
			base.ConfigureServices();

			// Registers this instance under IFolderFilter in ServiceProvider after the base
			// registrations.
			ServiceProvider.RegisterService(typeof(IFolderFilter), this);
		}

		protected override bool GetItemVisible(T item)
		{
			if (_folderIds == null)
				return true;

			var folderId = FolderHelper.GetFolderId(item.CsObject);
			return _folderIds.Contains(folderId);
		}
	}
}
