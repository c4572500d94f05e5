/*
 * Builds the GSM modem object view with one Details page. That page's view is a margin-free
 * GsmModemDetailView inside a ViewWrapper, and its view model is a new GsmModemDetailViewModel.
 * GsmModemViewModel is the model of the view itself.
 */
#region


using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using CentralServer;
using Csc.Data;

#endregion

namespace Garvanex.Shell.Views.DetailViews.GsmModem
{
	/// <summary>
	///     Представление страницы и датасорсов устройства
	/// </summary>
	public partial class GsmModemView : CsObjectView
	{
		public GsmModemView()
		{
			InitializeComponent();

			ViewInfos.Add( PageViewType.Details, new ViewInfo
			{
				Text = Resources.Caption_Details,
				Image = ImageHelper.GetImage16( ImageType.Modem ),
				ViewGenerator = vm => new ViewWrapper
				{
					View = new GsmModemDetailView { Margin = new System.Windows.Forms.Padding( 0 ), ViewModel = vm },
					Caption = Resources.Caption_Details
				},
				ViewModelGenerator = () => new GsmModemDetailViewModel()
			} );
			
			ViewModel = new GsmModemViewModel();
		}
	}
}
