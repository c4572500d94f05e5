/*
 * One report grid row, built from a single warning and the tree item it came from. When the
 * warning has a related object, its title, HTML string, image and type are shown; otherwise the
 * item's category text fills in.
 */
namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
	using Csc.Data;
	using Garvanex.Shell.Helpers;
	using Garvanex.Shell.Views.TableViews;

	public class CyberSecurityReportGridItem : TableItem
	{
		private readonly CyberSecurityTreeItem _sourceItem;
		private readonly CyberSecurityWarning _warning;

		public CyberSecurityReportGridItem
		(
			CyberSecurityWarning warning,
			CyberSecurityTreeItem sourceItem
		)
		{
			_warning = warning;
			_sourceItem = sourceItem;
		}

		public string Source => _warning.RelatedObject?.GetDisplayTitle() ?? _sourceItem.Item.Category.Text;
		/// <summary>
		/// Only set when a related object supplied Source; otherwise Source already shows this
		/// category text.
		/// </summary>
		public string Category => _warning.RelatedObject != null ? _sourceItem.Item.Category.Text : null;
		public string Problem => _warning.Message;
		public string SourceHtml => _warning.RelatedObject?.GetDisplayString(Globals.CurrentSession.DataReader.Cache) ?? _sourceItem.Item.Category.Text ?? string.Empty;

		public ImageType ImageType => _warning.RelatedObject?.GetImageType() ?? ImageType.NotRelated;
		/// <summary>
		/// Warnings without a related object get -1, which the view model uses for sorting and the
		/// grid uses for grouping.
		/// </summary>
		public int SourceType => (int?)_warning.RelatedObject?.ObjectType ?? -1;
	}
}
