/*
 * Shows the items of a list view model in a read-only, single-select grid below a caption heading,
 * with a fixed, unsortable, unsearchable image column and a title column compared by the default
 * string comparer. The constructor sets up the grid once InitializeComponent has created it.
 * BindViewModel gives the view model to the grid handler and its ItemsSource to the grid, and
 * UnbindViewModel detaches both before clearing control bindings.
 */
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Resources;
using Csc.Data;
using static Garvanex.Shell.Globals;
using static Garvanex.Shell.Views.TableViews.TableExtensions;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Wizards.InitialSetup {
	public partial class ListView : CscXtraView {
		[UsedImplicitly]
		protected readonly GridViewHandler GridViewHandler;
		protected readonly GridViewBinder GridViewBinder;

		public ListView() {
			this.InitializeComponent();
			// Must follow InitializeComponent, because _gridView is only created there.
			this._gridView.DefaultUi();
			this.GridViewBinder = new GridViewBinder(this._gridView);
			this.GridViewHandler = new GridViewHandler(this._gridView);

			this.GridViewBinder
				.AddColumn(c => c.NewColumn<IResourceTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
					.FormatWith(Formatters.ImageTypeToHtmlStringFormatter)
					.AllowHtmlDraw()
					.SetFixedWidth().Search(false).Sort(false)
				)
				.AddColumn(c => c.NewColumn<IResourceTableItem, string>(Properties.Resources.ListView_TitleColumn_Caption, 200, x => x.Title)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer)
				);

			// Runs after the columns are added, so automatic widths and capitalised captions apply
			// to both columns.
			this._gridView.SingleSelect().Readonly().ColumnAutoWidth().CapitalizeColumnCaptions();
		}

		/// <summary>
		/// Throws InvalidCastException when ViewModel is not an IListViewModel; a null ViewModel
		/// gives null, and BindViewModel then fails on ItemsSource.
		/// </summary>
		public IListViewModel ListViewModel => (IListViewModel) this.ViewModel;

		[UsedImplicitly]
		public string Caption {
			get => this._tableHeading.Caption;
			set => this._tableHeading.Caption = value;
		}

		protected override void BindViewModel() {
			this.GridViewHandler.DataSource = this.ListViewModel;

			this._grid.DataSource = this.ListViewModel.ItemsSource;
		}

		protected override void UnbindViewModel() {
			// The handler and the grid are both cleared so neither keeps a reference to the old
			// view model.
			this.GridViewHandler.DataSource = null;
			this._grid.DataSource = null;
			this.ControlBindings.Clear();
		}
	}
}
