/*
 * Hosts a Modbus client view with a single Details page. The constructor registers how to build
 * that page's view and view model, then assigns the owning view model.
 */
using System.Windows.Forms;
using Garvanex.Shell.Helpers;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.ModbusClient
{
    public partial class ModbusClientView : CsObjectView
    {
        public ModbusClientView()
        {
            InitializeComponent();

            // ViewGenerator wraps a zero-margin detail view bound to the given page view model.
            // ViewModelGenerator creates a new detail view model on each call.
            ViewInfos.Add(PageViewType.Details, new ViewInfo()
            {
                Text = Properties.Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.ModbusClient),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new ModbusClientDetailView
                    {
                        Margin = new Padding(0),
                        ViewModel = vm
                    },
                    Caption = Properties.Resources.Caption_Details
                },
                ViewModelGenerator = () => new ModbusClientDetailViewModel()
            });

            ViewModel = new ModbusClientViewModel();
        }
    }
}
