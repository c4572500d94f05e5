/*
 * Edits one access control configuration record. Load copies the record into bindable properties
 * and keeps a clone of it. Setting AccessControlType picks a vendor-specific sub-model, creates it
 * on first use and fills it from the record. BeginSave writes the properties back and lets the
 * current sub-model write its own fields. On closing, the Definitions page model is checked, and
 * the user can be kept on the screen to finish configuration.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.EntraPassKantech;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.GenericAdapter;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.InnerRangeIntegriti;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Legacy;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Nedap;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.RiscoLightSys;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.SatelIntegra;
using Csc.Views;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig
{
  public class AccessControlConfigViewModel : ResourceViewModel<CentralServer.AccessControlConfig>, ITitleProvider
  {
    /// <summary>
    /// Holds one sub-model per type, filled lazily by the AccessControlType setter and emptied by
    /// Load. Switching from Nedap to Egress and back returns the same Nedap model, with its edits,
    /// instead of reading the record again.
    /// </summary>
    private readonly IDictionary<AccessControlTypes, IAccessControlConfigViewModel> _configViewModels = new Dictionary<AccessControlTypes, IAccessControlConfigViewModel>();

    /// <summary>
    /// Holds the types offered for selection, in the order added in the constructor. None is not
    /// among them.
    /// </summary>
    public readonly BindingList<AccessControlTypes> AccessControlTypeList = new BindingList<AccessControlTypes>();

    public AccessControlConfigViewModel() : base(DatabaseType.AccessControl)
    {
      this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
      // For example, a new Gallagher configuration shows no Actions tab until it has been saved.
      // Any other type never shows it.
      this.PageViewModelInfos.Register(
        new PageViewModelInfo(PageViewType.AccessControlGallaherActions)
        {
          IsLoadableDelegate = () => this.AccessControlType == AccessControlTypes.Gallagher && !this.IsNew,
          IsVisibleDelegate = () => this.AccessControlType == AccessControlTypes.Gallagher && !this.IsNew,
        });
      this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AccessControlDefinitions));
      this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AccessControlItems));

      // Title must contain a non-whitespace character, so both "" and "   " fail validation.
      this.AddValidationRule(() => this.Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), _ => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

      this.AccessControlTypeList.Add(AccessControlTypes.Egress);
      this.AccessControlTypeList.Add(AccessControlTypes.Cardax);
      this.AccessControlTypeList.Add(AccessControlTypes.Gallagher);
      this.AccessControlTypeList.Add(AccessControlTypes.Honeywell);
      this.AccessControlTypeList.Add(AccessControlTypes.Lenel);
      this.AccessControlTypeList.Add(AccessControlTypes.WG);
      this.AccessControlTypeList.Add(AccessControlTypes.Nedap);
      this.AccessControlTypeList.Add(AccessControlTypes.InnerRangeIntegriti);
      this.AccessControlTypeList.Add(AccessControlTypes.EntraPassKantech);
      this.AccessControlTypeList.Add(AccessControlTypes.SatelIntegra);
      this.AccessControlTypeList.Add(AccessControlTypes.RiscoLightSys);
      this.AccessControlTypeList.Add(AccessControlTypes.GenericAdapter);

      this.Closing += this.AccessControlConfigViewModel_Closing;
    }

    /// <summary>
    /// Gets the definitions tab view model.
    /// </summary>
    public DefinitionsPageViewModel DefinitionsPageViewModel => (DefinitionsPageViewModel)this.PageViewModelInfos.GetValueOrDefault(PageViewType.AccessControlDefinitions)?.ViewModel;

    #region Binding Properties

    private IAccessControlConfigViewModel _configModel;

    [Page("Details")]
    [TrackChanges(TrackChangesDetectionOptions.ReferenceEquality | TrackChangesDetectionOptions.Recursive)]
    public IAccessControlConfigViewModel ConfigModel
    {
      get => this._configModel;
      private set
        {
          // SetSubmodel returns true only when the reference actually changed, and only then does
          // the view refresh.
          if(this.SetSubmodel(ref this._configModel, value, nameof(this.ConfigModel)))
            {
               this.Update();
            }
        }
    }

    private AccessControlTypes _accessControlType;

    [TrackChanges]
    [Page("Details")]
    [NotifyPropertyChanged(false)]
    public AccessControlTypes AccessControlType
    {
      get => this._accessControlType;
      set
        {
          // Assigning the current value returns here, so no sub-model is looked up and UpdateState
          // is not called.
          if(!this.SetProperty(ref this._accessControlType, value, nameof(this.AccessControlType)))
             {
                return;
             }

          // Only a new record gets the type written at once. An existing record keeps its stored
          // type until BeginSave copies it over.
          if(this._resource.IsNew())
             {
                this._resource.AccessControlType = this._accessControlType;
             }

          // Create configuration model by type on demand...
          this.ConfigModel = this._configViewModels.GetOrAdd(
            value,
            x =>
            {
              // The factory returns null for types that have no case, such as None. In that case
              // ReadConfig is skipped and ConfigModel becomes null.
              var configModel = this.CreateAccessControlConfigViewModel(x);
              // The sub-model reads from _resource, so Load must assign _resource before setting
              // AccessControlType.
              configModel?.ReadConfig(this._resource);
              return configModel;
            });

          this.UpdateState();
        }
    }

    /// <summary>
    /// This is false when no record has been loaded yet.
    /// </summary>
    [NotifyPropertyChanged(false)]
    [TrackChanges]
    public bool IsNew => this._resource?.IsNew() == true;

    private bool _mergeDoors;

    [Page("Details")]
    [TrackChanges]
    public bool MergeDoors
    {
      get => this._mergeDoors;
      [UsedImplicitly]
      set => this.SetProperty2(ref this._mergeDoors, value, nameof(this.MergeDoors));
    }

    private string _title;

    [Page("Details")]
    [TrackChanges]
    public string Title
    {
      get => this._title;
      [UsedImplicitly]
      set => this.SetProperty2(ref this._title, value, nameof(this.Title));
    }

    #endregion //Binding Properties

    #region Loading Properties

    private CentralServer.AccessControlConfig _resource;

    /// <summary>
    /// This is a snapshot taken at load time. ProcessClose uses it to tell whether the record was
    /// new when opened.
    /// </summary>
    private CentralServer.AccessControlConfig _loadedResource = null;

    protected override void Load(CentralServer.AccessControlConfig resource, ObjectResult response)
    {
      // The type is reset without the setter so that assigning the record's type below counts as a
      // change. For example, reloading a Nedap record goes from None to Nedap, and a new Nedap
      // model is built from the new record. A record whose type is None leaves ConfigModel
      // unchanged.
      this._accessControlType = AccessControlTypes.None;

      // The cache is cleared so that no sub-model filled from a previous record survives.
      this._configViewModels.Clear();
      this._resource = resource;
      this._loadedResource = resource.CloneEx();

      this.Title = this._resource.Title;
      this.MergeDoors = resource.MergeDoors;
      this.AccessControlType = resource.AccessControlType;

      // The reset runs after the assignments above, so loaded values are not reported as user
      // edits.
      this.ResetChanges();
      this.UpdateState();
    }

    /// <summary>
    /// Vendor-specific fields come only from the sub-model for the currently selected type. Other
    /// cached sub-models are not saved, and nothing is written for them when ConfigModel is null.
    /// </summary>
    protected override void BeginSave(CentralServer.AccessControlConfig resource, UpdateRequest request)
    {
      resource.Title = this.Title;
      resource.AccessControlType = this.AccessControlType;
      resource.MergeDoors = this.MergeDoors;
      this.ConfigModel?.SaveConfig(resource);
    }

    /// <summary>
    /// A new record defaults to Egress, enabled, on the built-in central server. Egress maps to
    /// LegacyConfigViewModel.
    /// </summary>
    protected override CentralServer.AccessControlConfig GetNewItem()
    {
      var item = base.GetNewItem();
      item.AccessControlType = AccessControlTypes.Egress;
      item.IsEnabled = true;
      item.ServerId = SystemId.BuiltInCentralServerId;
      return item;
    }

    #endregion //Loading Properties

    /// <summary>
    /// The six older types share LegacyConfigViewModel, which receives the type as a constructor
    /// argument. Every other listed type has its own model class.
    /// </summary>
    private IAccessControlConfigViewModel CreateAccessControlConfigViewModel(AccessControlTypes accessControlType)
    {
       switch(accessControlType)
          {
            case AccessControlTypes.Egress:
            case AccessControlTypes.Cardax:
            case AccessControlTypes.Gallagher:
            case AccessControlTypes.Honeywell:
            case AccessControlTypes.Lenel:
            case AccessControlTypes.WG:
              return new LegacyConfigViewModel(accessControlType);

            case AccessControlTypes.Nedap:
              return new NedapConfigViewModel();

            case AccessControlTypes.InnerRangeIntegriti:
              return new InnerRangeIntegritiConfigViewModel();

            case AccessControlTypes.EntraPassKantech:
              return new EntraPassKantechConfigViewModel();

            case AccessControlTypes.SatelIntegra:
              return new SatelIntegraConfigViewModel();

            case AccessControlTypes.GenericAdapter:
              return new GenericAdapterConfigViewModel();

            case AccessControlTypes.RiscoLightSys:
              return new RiscoLightSysConfigViewModel();
          }

      // Reached for None and for any type without a case above.
      return null;
    }

    /// <summary>
    /// Processes the close event request.
    /// </summary>
    /// <param name="closingEvent">Close event argument.</param>
    /// <returns>Indicates whether the view can be closed or not.</returns>
    private bool ProcessClose(ClosingEventArgs closingEvent)
    {
      // With no Definitions page model available, the screen closes without any checks.
      var definitionsTab = this.DefinitionsPageViewModel;
      if(definitionsTab is null)
      {
        return true;
      }

      // Close on cancel if the config file was new
      if (this._loadedResource.IsNew() && !closingEvent.IsAccepted)
      {
        return true;
      }

      // An accepted close reloads the object before the unsaved-configuration check below.
      if (closingEvent.IsAccepted)
      {
        // Reload the object to get the correct update packet when storing 
        this.ReloadObject();
      }

      // Warn the user if the config has been modified in the UI which requires saving to have any effect
      if (!definitionsTab.IsActualConfigurationSaved)
      {
        // The dialog is snoozable and labels its buttons OK (Yes) and Later (No).
        var result = DialogUtils.ShowMessageBox(
          Resources.Dialog_Caption_Warning,
          Resources.AccessControlConfigViewModel_Configuration_is_incomplete_Text,
          string.Empty,
          MessageBoxButtons.YesNo,
          MessageBoxIcon.Warning,
          MessageBoxDefaultButton.Button1,
          "{1CB132C4-B1AC-426F-9973-08156ACF708C}",
          CscMessageBoxViewModel.MessageBoxMode.Snoozable,
          new Dictionary<DialogResult, string>
          {
            {DialogResult.Yes, Resources.Caption_OK},
            {DialogResult.No, Resources.Caption_Later}
          });

        // OK switches to the Definitions tab and cancels the close. Later lets the close go ahead.
        if (result == DialogResult.Yes)
        {
          this.ActiveViewType = PageViewType.AccessControlDefinitions;
        }

        // Do not close
        return result != DialogResult.Yes;
      }

      return true;
    }

    /// <summary>
    /// Handles the Closing event of the AccessControlConfigViewModel control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="ClosingEventArgs"/> instance containing the event data.</param>
    private void AccessControlConfigViewModel_Closing(object sender, ClosingEventArgs e)
    {
      // ProcessClose returns whether closing may proceed, so its result is inverted for Cancel.
      e.Cancel = !this.ProcessClose(e);
    }
  }
}
