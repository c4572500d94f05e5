/*
 * A view that holds an information panel and a limitation panel, each in its own scrollable area,
 * and a view model carrying one child view model for each. BindViewModel hands those child view
 * models to the two panels and UnbindViewModel clears them, so the panels follow whichever banner
 * view model is attached.
 */
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.TableViews
{
    public partial class TableViewBannerView : CscXtraView
    {
        public TableViewBannerView()
        {
            InitializeComponent();

            ViewModelType = typeof(TableViewBannerViewModel);
        }

        /// <summary>
        /// Casts the base ViewModel; attaching a view model of another type throws
        /// InvalidCastException here.
        /// </summary>
        private TableViewBannerViewModel TableViewBannerViewModel
        {
            get
            {
                return (TableViewBannerViewModel)ViewModel;
            }
        }

        protected override void BindViewModel()
        {
            _information.ViewModel = TableViewBannerViewModel.InformationViewModel;
            _limitation.ViewModel = TableViewBannerViewModel.LimitiationViewModel;
        }

        protected override void UnbindViewModel()
        {
            _information.ViewModel = null;
            _limitation.ViewModel = null;
        }
    }

    public class TableViewBannerViewModel : CommandViewModel
    {
        public TableViewBannerViewModel(InformationViewModel informationViewModel, LimitiationViewModel limitiationViewModel)
        {
            InformationViewModel = informationViewModel;
            LimitiationViewModel = limitiationViewModel;
        }

        public InformationViewModel InformationViewModel
        {
            get;
            private set;
        }

        public LimitiationViewModel LimitiationViewModel
        {
            get;
            private set;
        }
    }
}
