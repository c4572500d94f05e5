/*
 * Builds the multi-page editor for a server resource kept in the external database. The
 * constructor registers each page, some with delegates that decide visibility or loadability from
 * the server's roles, the session's features, feature restrictions and whether a policies object
 * was loaded. BeforeLoad clears the cached policies and refreshes the reader caches. Load then
 * adds a clone of the first returned policies object and clones of all cached external databases
 * to the edited objects, and the policy-dependent pages can be visible only after that. Before an
 * update request, newly enabling the authentication policy requires two-factor confirmation, and
 * closing with unsaved storage changes asks the user to confirm.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.TableViews;
using Feature = Csc.Data.Feature;
using Resources = Garvanex.Shell.Properties.Resources;
using ServerHelpers = Garvanex.Shell.Helpers.ServerHelpers;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    using ExternalDatabase = CentralServer.ExternalDatabase;

    public class ServerViewModel : ResourceViewModel<CentralServer.Server>
    {
        /// <summary>
        /// Clone of the policies object loaded for this server. It stays null until Load finds one
        /// and is reset by BeforeLoad, and it gates the policy pages through HasPolicies.
        /// </summary>
        private Policies _policies;

        public ServerViewModel()
            : base(DatabaseType.External)
        {
            // The delegates attached below are stored, not called, during construction, so they
            // read _policies and the roles at whatever time they are later invoked.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ServerConnection));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Failover)
            {
                IsVisibleDelegate = IsFailoverApplicable,
            });
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Watchdog));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Storage));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.SecurityPolicy)
            {
                IsVisibleDelegate = IsSecurityPolicyApplicable,
            });
            // IsFeatureDisabled is computed once here from the feature restriction, and
            // IsAuthenticationPolicyApplicable reads it back.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AuthenticationPolicy)
            {
                IsVisibleDelegate = IsAuthenticationPolicyApplicable,
                IsFeatureDisabled = !new FeatureRestriction(Feature.AuthPolicy).CheckAccess(),
            });
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.OAuth2)
            {
                IsVisibleDelegate = IsOAuth2Applicable,
            });
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AuditPolicy)
            {
                IsVisibleDelegate = IsAuditPolicyApplicable,
            });
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.BookmarkPolicy)
            {
                IsVisibleDelegate = IsBookmarkPolicyApplicable,
            });
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AccessControlConfiguration)
            {
                IsVisibleDelegate = IsAccessControlConfigurationApplicable,
            });
            // External audit uses the same rule for loading and visibility, so the page is not
            // loaded where it would stay hidden.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ExternalAudit)
            {
                IsLoadableDelegate = IsExternalAuditApplicable,
                IsVisibleDelegate = IsExternalAuditApplicable,
            });
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.SyslogServer));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ExternalDatabases)
            {
                IsFeatureDisabled = !new FeatureRestriction(Feature.ExternalDatabase).CheckAccess(),
            });
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.NtpServer));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.PushNotifications)
            {
                IsLoadableDelegate = IsSystemPolicyApplicable,
                IsVisibleDelegate = IsSystemPolicyApplicable,
            });
            // The feature check inside each delegate runs on every call, while IsFeatureDisabled
            // is fixed at construction. Example: on a primary server whose session has
            // ServerJournal but which lacks VideoSharingService access, both delegates return
            // false and the page is flagged as feature-disabled.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.VideoSharingServiceConfiguration)
            {
                IsLoadableDelegate = () => IsSystemPolicyApplicable()
                                           && new FeatureRestriction(Feature.VideoSharingService).CheckAccess(),
                IsVisibleDelegate = () => IsSystemPolicyApplicable()
                                          && new FeatureRestriction(Feature.VideoSharingService).CheckAccess(),
                IsFeatureDisabled = !new FeatureRestriction(Feature.VideoSharingService).CheckAccess()
            });

            Closing += ServerViewModel_Closing;
            BeforeCreateUpdateUpdateRequest += ServerViewModel_BeforeCreateUpdateUpdateRequest;
        }

        /// <summary>
        /// Returns the Details page's view model cast to ServerDetailViewModel, or null when that
        /// page has no model.
        /// </summary>
        public ServerDetailViewModel ServerDetailViewModel => (ServerDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;

        private bool HasPolicies => _policies != null;

        private bool IsMirror => ServerHelpers.HasRole(CsObject, ServerRoles.Mirror);

        private bool IsCentralServer => ServerHelpers.HasRole(CsObject, ServerRoles.Primary);

        /// <summary>
        /// Clearing _policies first means that if the next response holds no policies object,
        /// HasPolicies stays false and the policy pages hide instead of keeping data from a
        /// previous load. The refresh covers the two object types that Load later reads.
        /// </summary>
        protected override void BeforeLoad()
        {
            _policies = null;
            Globals.CurrentSession.DataReader.Refresh(new[]
            {
                CSObjectTypes.Policies,
                CSObjectTypes.ExternalDatabase
            }, DatabaseType.External);
        }

        /// <summary>
        /// Asks for server and locale objects on top of whatever the base request includes.
        /// </summary>
        protected override void FillObjectRequestEx(ObjectRequestEx request)
        {
            base.FillObjectRequestEx(request);
            request.ObjectTypes.Add(CSObjectTypes.Server);
            request.ObjectTypes.Add(CSObjectTypes.Locale);
        }

        /// <summary>
        /// A new server gets a fresh GUID key and starts with the Secondary role.
        /// </summary>
        protected override CentralServer.Server GetNewItem()
        {
            var result = base.GetNewItem();
            result.Key = Guid.NewGuid().ToString();
            result.Roles = ServerRoles.Secondary;
            return result;
        }

        /// <summary>
        /// A null response leaves _policies null. Only the first Policies object in the response is
        /// used, and each object is cloned with CloneEx before being added to Objects.
        /// </summary>
        protected override void Load(CentralServer.Server resource, ObjectResult response)
        {
            if (response == null)
                return;

            Policies policies = response.GetCsObjects<Policies>().FirstOrDefault();
            if (policies != null)
            {
                _policies = policies.CloneEx();
                Objects.Add(_policies);
            }

            foreach (var externalDatabase in Globals.CurrentSession.DataReader.GetCache<ExternalDatabase>(DatabaseType.External).Values)
            {
                Objects.Add(externalDatabase.CloneEx());
            }
        }

        private bool IsAuditPolicyApplicable()
        {
            return IsCentralServer && HasPolicies;
        }

        private bool IsAccessControlConfigurationApplicable()
        {
            return IsCentralServer && HasPolicies;
        }

        /// <summary>
        /// Example: on a primary server with AuthPolicy restricted and no policies loaded,
        /// IsFeatureDisabled is true, so the page still shows. With the feature available, the page
        /// needs HasPolicies like the other policy pages.
        /// </summary>
        private bool IsAuthenticationPolicyApplicable()
        {
            return IsCentralServer &&
                (PageViewModelInfos[PageViewType.AuthenticationPolicy].IsFeatureDisabled || HasPolicies);
        }

        private bool IsBookmarkPolicyApplicable()
        {
            return IsCentralServer && HasPolicies;
        }

        private bool IsExternalAuditApplicable()
        {
            return Globals.CurrentSession.Features.Contains(Feature.ServerJournal) && IsCentralServer;
        }

        /// <summary>
        /// Failover is offered only to servers that hold neither the Primary nor the Mirror role.
        /// </summary>
        private bool IsFailoverApplicable()
        {
            return !IsCentralServer && !IsMirror;
        }

        private bool IsOAuth2Applicable()
        {
            return IsCentralServer;
        }

        private bool IsSecurityPolicyApplicable()
        {
            return IsCentralServer && HasPolicies;
        }

        /// <summary>
        /// Gates push notifications and video sharing: the server must hold the Primary role, and
        /// the session must have either the journal feature or the audit-policy feature.
        /// </summary>
        private bool IsSystemPolicyApplicable()
        {
            return IsCentralServer && (Globals.CurrentSession.Features.Contains(Feature.ServerJournal)
                || Globals.CurrentSession.Features.Contains(Feature.AuditPolicy));
        }

        /// <summary>
        /// Only a switch from disabled to enabled triggers verification: Enabled must be true now
        /// and its tracked original value exactly false. Example: original false and now true
        /// prompts, original true and now true does not, and a missing original value does not
        /// either.
        /// </summary>
        private void ServerViewModel_BeforeCreateUpdateUpdateRequest(object sender, CancelEventArgs e)
        {
            var viewModel = (AuthenticationPolicyViewModel)PageViewModelInfos[PageViewType.AuthenticationPolicy].ViewModel;
            if (viewModel == null)
                return;

            object originalValue;
            if (viewModel.Enabled && viewModel.TryGetOriginalValue(nameof(viewModel.Enabled), out originalValue) &&
                Equals(originalValue, false))
            {
                // The main view's cancellation token is used when a main view exists, and the
                // default token otherwise. WaitWithDoEvents waits for the task before Result is
                // read, and a null result cancels the update request.
                Task<string> asyncVerifyPin =
                    ConsoleApplication.ProcessTwoFactorAuthenticationAsync(Globals.CurrentSession.Connection, true,
                        Globals.GetMainView()?.CancellationToken ?? default);
                asyncVerifyPin.WaitWithDoEvents(Globals.GetMainView()?.CancellationToken ?? default);

                if (asyncVerifyPin.Result == null)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Does nothing when the session is already closed or the close was already accepted. Only
        /// the Storage page's unsaved changes are checked here, and any answer other than Yes
        /// cancels the close.
        /// </summary>
        private void ServerViewModel_Closing(object sender, ClosingEventArgs e)
        {
            if (Globals.IsSessionClosed || e.IsAccepted)
                return;

            var viewModel = (StorageViewModel)PageViewModelInfos[PageViewType.Storage].ViewModel;

            if (!viewModel.IsChanged)
                return;

            var dialogResult = (DialogResult)DialogUtils.ShowConfirmation(Resources.ServerViewModel_UnsavedChangesInStorageWarningText,
                null, Resources.Dialog_Caption_Confirmation, MessageBoxIcon.Warning);

            if (dialogResult != DialogResult.Yes)
                e.Cancel = true;
        }
    }
}
