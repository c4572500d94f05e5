/*
 * Sets up the detail pages of an external service object and decides which of them appear.
 * ExternalServiceView maps each page type to a tab title, an icon, a view factory and a view model
 * factory, and then attaches an ExternalServiceViewModel. That view model registers the page types
 * and gives each one a visibility delegate that calls IsPageVisible. IsPageVisible picks a fixed
 * page set from the object's ServiceType: a Camio set, an ActiveGuard set, or a default set for
 * any other value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard;
using Garvanex.Shell.Views.DetailViews.ExternalService.Camio;
using Csc.Views;
using DevExpress.XtraVerticalGrid.Rows;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
  public partial class ExternalServiceView : CsObjectView
  {
    #region Constructors

    public ExternalServiceView()
    {
      InitializeComponent();

      // Only the Details page wraps its view in a ViewWrapper with its own caption; the other
      // pages return their view directly.
      ViewInfos.Add(PageViewType.Details, new ViewInfo
        {
          Text = Resources.ExternalServiceView_Text,
          Image = ImageHelper.GetImage16(ImageType.EntityResource),
          ViewGenerator = v => new ViewWrapper
            {
              View = new ExternalServiceDetailView
                {
                  Margin = new Padding(0),
                  ViewModel = v
                },
              Caption = Resources.ExternalServiceView_Caption
            },
          ViewModelGenerator = () => new ExternalServiceDetailViewModel()
        });

      ViewInfos.Add(PageViewType.CamioDetails, new ViewInfo
      {
        Text = Resources.ExternalServiceView_Text,
        Image = ImageHelper.GetImage16(ImageType.EntityResource),
        ViewGenerator = v => new CamioExternalServiceDetailView
        {
          Margin = new Padding(0),
          ViewModel = v
        },
        ViewModelGenerator = () => new CamioExternalServiceDetailViewModel()
      });

      ViewInfos.Add(PageViewType.CamioCameras, new ViewInfo
        {
          Text = Resources.ExternalServiceCamioCameras_Text,
          Image = ImageHelper.GetImage16(ImageType.Cctv),
          ViewGenerator = v => new CamioCamerasPageView
            {
              Margin = new Padding(0),
              ViewModel = v
            },
          ViewModelGenerator = () => new CamioCamerasPageViewModel()
        });

      ViewInfos.Add(PageViewType.CamioEvents, new ViewInfo
        {
          Text = Resources.ExternalServiceCamioEvents_Text,
          Image = ImageHelper.GetImage16(ImageType.Event),
          ViewGenerator = v => new CamioEventsPageView
            {
              Margin = new Padding(0),
              ViewModel = v
            },
          ViewModelGenerator = () => new CamioEventsPageViewModel()
        });

      ViewInfos.Add(PageViewType.ActiveGuardDetails, new ViewInfo
      {
        Text = Resources.ExternalServiceView_Text,
        Image = ImageHelper.GetImage16(ImageType.EntityResource),
        ViewGenerator = v => new ActiveGuardExternalServiceDetailView
        {
          Margin = new Padding(0),
          ViewModel = v
        },
        ViewModelGenerator = () => new ActiveGuardExternalServiceDetailViewModel()
      });

      // The ActiveGuard events tab reuses the Camio events tab title resource.
      ViewInfos.Add(PageViewType.ActiveGuardEvents, new ViewInfo
        {
          Text = Resources.ExternalServiceCamioEvents_Text,
          Image = ImageHelper.GetImage16(ImageType.Event),
          ViewGenerator = v => new ActiveGuardEventsPageView
            {
              Margin = new Padding(0),
              ViewModel = v
            },
          ViewModelGenerator = () => new ActiveGuardEventsPageViewModel()
        });

      ViewModel = new ExternalServiceViewModel();
    }

    #endregion /Constructors
  }

  /// <summary>
  /// The type argument ties this view model to CentralServer.ExternalService objects, whose
  /// ServiceType drives IsPageVisible.
  /// </summary>
  public class ExternalServiceViewModel : ResourceViewModel<CentralServer.ExternalService>
  {
    #region Constructors and destructor

    /// <summary>
    /// ExternalServiceEventsAndActions and RelatedResources are registered here but get no ViewInfo
    /// in the ExternalServiceView constructor.
    /// </summary>
    public ExternalServiceViewModel()
      : base(default(CentralServer.DatabaseType))
    {
      // Each delegate calls IsPageVisible only when it is invoked, so visibility follows
      // CsObject's ServiceType at that moment rather than at construction.
      PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details)
        {
          IsVisibleDelegate = () => IsPageVisible(PageViewType.Details)
        });

      PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.CamioDetails)
      {
        IsVisibleDelegate = () => IsPageVisible(PageViewType.CamioDetails)
      });

      PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.CamioCameras)
      {
        IsVisibleDelegate = () => IsPageVisible(PageViewType.CamioCameras)
      });

      PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.CamioEvents)
      {
        IsVisibleDelegate = () => IsPageVisible(PageViewType.CamioEvents)
      });

      PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ActiveGuardDetails)
      {
        IsVisibleDelegate = () => IsPageVisible(PageViewType.ActiveGuardDetails)
      });

      PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ActiveGuardEvents)
      {
        IsVisibleDelegate = () => IsPageVisible(PageViewType.ActiveGuardEvents)
      });

      PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ExternalServiceEventsAndActions)
        {
          IsVisibleDelegate = () => IsPageVisible(PageViewType.ExternalServiceEventsAndActions)
        });
      PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.RelatedResources)
        {
          IsVisibleDelegate = () => IsPageVisible(PageViewType.RelatedResources)
        });
    }

    #endregion Constructors and destructor

    #region Operations

    /// <summary>
    /// Returns true only if the page is in the set for the service type. The sets share only
    /// RelatedResources, which appears for ActiveGuard and default services but not for Camio.
    /// </summary>
    private bool IsPageVisible(PageViewType pageViewType)
    {
      // The comparison ignores case, so a ServiceType that differs from CamioServiceType only in
      // letter case still selects the Camio pages.
      if (string.Equals(CsObject.ServiceType, CentralServer.ExternalService.CamioServiceType, StringComparison.OrdinalIgnoreCase))
      {
        return new[]
          {
            PageViewType.CamioDetails,
            PageViewType.CamioCameras,
            PageViewType.CamioEvents
          }.Contains(pageViewType);
      }

      if (string.Equals(CsObject.ServiceType, CentralServer.ExternalService.ActiveGuardServiceType, StringComparison.OrdinalIgnoreCase))
      {
        // For an ActiveGuard service, CamioEvents gives false and RelatedResources gives true.
        return new[]
          {
            PageViewType.ActiveGuardDetails,
            PageViewType.ActiveGuardEvents,
            PageViewType.RelatedResources
          }.Contains(pageViewType);
      }

      // The fallback set for any type that matches neither constant is the generic Details page,
      // events and actions, and related resources.
      return new[]
        {
          PageViewType.Details,
          PageViewType.ExternalServiceEventsAndActions,
          PageViewType.RelatedResources
        }.Contains(pageViewType);
    }

    #endregion /Operations
  }
}
