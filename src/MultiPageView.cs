/*
 * Builds a navigator page host from a MultiPageViewModel. Binding copies its groups and items into
 * the nav bar and creates one child view per page from the page's ViewAttribute. It then links the
 * nav bar value two ways to ActivePageIndex, while the shown view follows the nav bar value.
 * Unbinding empties the nav bar, clears bindings and disposes the page views it made. With Rebind
 * set, a Loaded event from the view model triggers RebindViewModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.NavBar;
using Garvanex.Controls.Shapes;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Views;


namespace Garvanex.Shell.Views
{
	public partial class MultiPageView : CscXtraView
	{
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NavigatorViewsControl NavigatableViews {
			get { return _navigatableViews; }
		}

		protected MultiPageViewModel MultiPageViewModel => (MultiPageViewModel) ViewModel;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Rebind { get; set; }

		/// <summary>
		/// Holds exactly the page views this instance created, so unbinding removes and disposes
		/// those and no others.
		/// </summary>
		private readonly List<Control> _pageViews = new List<Control>();

		protected override void BindViewModel()
		{
			MultiPageViewModel.Loaded += MultiPageViewModel_Loaded;
			this._navigatableViews.NavBarManager.SuspendBind();
			foreach (var group in MultiPageViewModel.Groups)
			{
				this._navigatableViews.NavBarManager.NavigationGroups.Add(group);
			}
			foreach (var item in MultiPageViewModel.Items)
			{
				this._navigatableViews.NavBarManager.NavigationItems.Add(item);
			}
			this._navigatableViews.NavBarManager.ResumeBind();

			// Maps each page's NavBarItem.Value to its view; two pages with the same value make
			// Dictionary.Add throw an ArgumentException.
			var dic = new Dictionary<object, Control>();
			foreach (var pageViewModel in MultiPageViewModel.Pages)
			{
				Control view = (Control)CreateView(pageViewModel);
				this._navigatableViews.ViewCollection.Controls.Add(view);
				_pageViews.Add(view);
				dic.Add(pageViewModel.NavBarItem.Value, view);
			}

			// The converters translate between index and nav bar value. Index 2 gives
			// Pages[2].NavBarItem.Value, and any negative index gives null. A value maps back to
			// the first page whose item value is the same reference (== on object), and null maps
			// to -1.
			ControlBindings.AddNotifyPropertyChangedBinding(this._navigatableViews.NavBarManager, x => x.Value, 
															MultiPageViewModel, x => x.ActivePageIndex,
                                                            i => i >= 0 ? MultiPageViewModel.Pages[i].NavBarItem.Value : null,
															x => x != null ? MultiPageViewModel.Pages.IndexOfFirst(p => p.NavBarItem.Value == x) : -1);

			// The shown view follows the nav bar value one way; a null value gives a null selected
			// control through the ?. operator.
			ControlBindings.AddOneWayBinding(this._navigatableViews.ViewCollection, x => x.SelectedControl,
                                             this._navigatableViews.NavBarManager, x => x.Value,
                                             x => x?.Get(a => dic.GetValueOrDefault(a)));
			// Called after both bindings exist, so the first selection already flows into
			// ActivePageIndex and the visible view.
			_navigatableViews.NavBarManager.SelectFist();
		}

		protected virtual IView CreateView(object viewModel)
		{
			var viewAttribute = viewModel.GetClassAttributes<ViewAttribute>(false)?.FirstOrDefault();
			// A page view model without a ViewAttribute cannot be shown, so binding fails here.
			if (viewAttribute == null)
				throw new Exception("Unsupported view model");
		    // ViewType needs a public parameterless constructor and must implement IView, else
		    // Activator or the cast throws.
		    var view = (IView) Activator.CreateInstance(viewAttribute.ViewType);
			view.ViewModel = viewModel;
			return view;
		}

	    protected override void UnbindViewModel()
		{
			// Bind adds this handler each time, so removing it here keeps repeated binds from
			// stacking handlers.
			MultiPageViewModel.Loaded -= MultiPageViewModel_Loaded;
			this._navigatableViews.NavBarManager.SuspendBind();
			this._navigatableViews.NavBarManager.NavigationGroups.Clear();
			this._navigatableViews.NavBarManager.NavigationItems.Clear();
			this._navigatableViews.NavBarManager.ResumeBind(false);
			ControlBindings.Clear();
			foreach (var view in _pageViews)
			{
				this._navigatableViews.ViewCollection.Controls.Remove(view);
				// Each view is detached from the collection before it is disposed.
				view.Dispose();
			}
			_pageViews.Clear();
		}

		private void MultiPageViewModel_Loaded(object sender, EventArgs e)
		{
			// Without Rebind, a reload leaves the current nav bar and page views in place.
			if (Rebind)
				RebindViewModel();
		}

		public MultiPageView()
		{
			InitializeComponent();

			ViewModelType = typeof (MultiPageViewModel);
			// The navigator shows no overflow button, overflow panel or splitter, and groups stay
			// out of the footer.
			this._navigatableViews.Navigator.OptionsNavPane.ShowOverflowButton = false;
			this._navigatableViews.Navigator.OptionsNavPane.ShowOverflowPanel = false;
			this._navigatableViews.Navigator.OptionsNavPane.ShowSplitter = false;
			this._navigatableViews.NavBarManager.ShowGroupsInFooter = false;
		}
    }
}
