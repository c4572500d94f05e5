/*
 * Serves layout template resources from the Csc database and registers the details page. New items
 * start as a 2 by 2 grid already split into four equal viewports, one per cell.
 */
namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    using System.Collections.Generic;

    using CentralServer;

    using Csc.Infrastructure.Bindings;

    public class LayoutTemplateViewModel : ResourceViewModel<LayoutTemplate>
    {
        public LayoutTemplateViewModel()
            : base(DatabaseType.Csc)
        {
            this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }

        protected override LayoutTemplate GetNewItem()
        {
            var item = base.GetNewItem();

            // These counts match the four rectangles below. The detail view model multiplies each
            // fraction by these counts to get grid cells.
            item.RowCount = 2;
            item.ColumnCount = 2;

            var screens = new List<LayoutViewPort>
                              {
                                  new LayoutViewPort
                                      {
                                          // Rect takes x, y, width and height as fractions of the
                                          // whole layout. This one is the top-left quarter, which
                                          // Load turns into cell (0, 0, 1, 1).
                                          Rect = new System.Windows.Rect(0.0, 0.0, 0.5, 0.5),
                                      },
                                  new LayoutViewPort
                                      {
                                          Rect = new System.Windows.Rect(0.5, 0.0, 0.5, 0.5),
                                      },
                                  new LayoutViewPort
                                      {
                                          Rect = new System.Windows.Rect(0.0, 0.5, 0.5, 0.5),
                                      },
                                  new LayoutViewPort
                                      {
                                          Rect = new System.Windows.Rect(0.5, 0.5, 0.5, 0.5),
                                      }
                              };

            item.SetScreens(screens);

            return item;
        }
    }
}
