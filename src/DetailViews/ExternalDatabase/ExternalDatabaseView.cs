/*
 * Builds the object view for an external database record. The view registers one Details page,
 * whose view and view model come from generator delegates. Its view model works against the
 * configuration database, registers the matching Details page and pushes each loaded record into
 * every page view model that accepts it.
 */
using Csc.Data;
using Csc.Views;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Helpers;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.ExternalDatabase
{
	public partial class ExternalDatabaseView : CsObjectView
	{
		public ExternalDatabaseView()
		{
			InitializeComponent();

			ViewInfos.Add(PageViewType.Details,
				new ViewInfo
				{
					Text = Resources.Caption_Details,
					Image = ImageHelper.GetImage16(ImageType.ExternalDatabase),
					ViewGenerator = vm => new ViewWrapper { View = new ExternalDatabaseDetailView { ViewModel = vm }, Caption = Resources.Caption_Details },
					ViewModelGenerator = () => new ExternalDatabaseDetailViewModel()
				});

			ViewModel = new ExternalDatabaseViewModel();
		}
	}

    public class ExternalDatabaseViewModel : CSObjectViewModel<CentralServer.ExternalDatabase>
    {
        public ExternalDatabaseViewModel() : base(CentralServer.DatabaseType.ConfigurationDB)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }

        protected override void Load(CentralServer.ExternalDatabase resource)
        {
            base.Load(resource);

            // This runs after base.Load, so CsObject is already set. The ?. cast skips pages whose
            // view model is unset or is not an ICSObjectPageViewModel, and null is passed as the
            // response.
            foreach (var kvp in PageViewModelInfos)
            {
                (kvp.Value.ViewModel as ICSObjectPageViewModel)?.Load(CsObject, null);
            }
        }
    }
}
