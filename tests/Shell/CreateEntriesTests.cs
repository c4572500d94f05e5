using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Report.AuditReport;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.ExternalDatabases;
using Garvanex.Shell.Views.TableViews.Configuration.Folders;
using Garvanex.Shell.Views.TableViews.Configuration.Reports;
using Garvanex.Shell.Views.TableViews.Configuration.WebPages;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence: the create entries that the object kind registry gives the pages that ask for them.
    /// </summary>
    public class CreateEntriesTests
    {
        /// <summary>
        /// Every page whose view model asks for the default create entries of its kinds offers at least one create action
        /// (Reports and Web pages offered none; External databases was in no category of the main view).
        /// </summary>
        [Fact]
        public void EveryPageAskingForDefaultCreateEntriesOffersOne()
        {
            var without = new List<ViewType>();
            var failures = ConsoleDriver.Run(run =>
            {
                foreach (var viewType in new[] { ViewType.Reports, ViewType.WebPages, ViewType.ExternalDatabases, ViewType.AccessControl, ViewType.ControlPanels, ViewType.Users, ViewType.Folders, ViewType.Variables, ViewType.Tags, ViewType.Subjects })
                {
                    run.Main.ShowView(viewType);
                    var page = run.Main.CurrentPageViewModel is FoldersTreeViewModel2 folders ? folders.FoldersTreeViewModel : run.Main.CurrentPageViewModel;
                    var actions = page?.GetType().GetProperty("Actions")?.GetValue(page) as IEnumerable<UserAction>;
                    if (!run.Main.IsAvailable(viewType) || actions?.Any(x => x.ActionType == UserActionType.Create && x.IsAllowed) != true)
                    {
                        without.Add(viewType);
                    }
                }

                return Task.CompletedTask;
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.Empty(without);
        }

        /// <summary>
        /// An audit report made with the Reports page's create action, a web page made with the Web pages page's and a
        /// history database made with the External databases page's are saved and listed on their pages; Edit opens the
        /// report in the audit report's view.
        /// </summary>
        [Fact]
        public void AReportAndAWebPageAreCreatedAndListed()
        {
            string title = "Report " + Guid.NewGuid().ToString("N").Substring(0, 6);
            bool reportListed = false, webPageListed = false, databaseListed = false;
            Type editedIn = null;
            var failures = ConsoleDriver.Run(async run =>
            {
                var reports = await OpenPage<ReportsTableViewModel>(run, ViewType.Reports);
                run.Answer = form =>
                {
                    // A new audit report starts automatic, which asks for a mail server and recipients.
                    ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).PageViewModelInfos.Values.Select(x => x.ViewModel).OfType<AuditReportDetailViewModel>().Single().IsAutomatic = false;
                    Save(form, title);
                };
                reports.Actions.Single(x => x.Text == Properties.Resources.ServerModelHelpers_CsObjectInfos_New_audit_report).Execute(null);
                await reports.RefreshAsync();
                reportListed = reports.Items.Any(x => x.Title == title);
                run.Answer = form =>
                {
                    editedIn = ((ViewDialogForm)form).ViewModel.GetType();
                    ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).OkCommand.Execute(null);
                };
                Edit(reports, reports.Items.Single(x => x.Title == title));

                var webPages = await OpenPage<WebPagesTableViewModel>(run, ViewType.WebPages);
                var listed = webPages.Items.Select(x => x.Id).ToList();
                run.Answer = form => ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).OkCommand.Execute(null);
                webPages.Actions.Single(x => x.Text == Properties.Resources.ServerModelHelpers_CsObjectInfos_New_web_page).Execute(null);
                await webPages.RefreshAsync();
                webPageListed = webPages.Items.Any(x => !listed.Contains(x.Id));

                var databases = await OpenPage<ExternalDatabasesTableViewModel>(run, ViewType.ExternalDatabases);
                run.Answer = form => Save(form, title);
                databases.Actions.Single(x => x.ActionType == UserActionType.Create).Execute(null);
                await databases.RefreshAsync();
                databaseListed = databases.Items.Any(x => ((CentralServer.ExternalDatabase)x.CsObject).Title == title && x.ExternalDatabaseType == CentralServer.ExternalDatabase.ExternalDatabaseType.History);
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.True(reportListed, "the new report is not listed");
            Assert.Equal(typeof(AuditReportViewModel), editedIn);
            Assert.True(webPageListed, "the new web page is not listed");
            Assert.True(databaseListed, "the new history database is not listed");
        }
    }
}
