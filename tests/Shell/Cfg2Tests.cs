using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.DataSourceProfile;
using Garvanex.Shell.Views.TableViews.Configuration.DataSources;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence: jobs of the Configuration pages from Maps to Control panels.
    /// </summary>
    public class Cfg2Tests
    {
        /// <summary>
        /// A data source profile whose encoding and line ending are chosen on its Configuration page is saved with
        /// them (the page's sample view reformatted on each change and failed on the transaction marks the profile
        /// has no mapping for, which ended the console).
        /// </summary>
        [Fact]
        public void ADataSourceProfileIsSavedWithItsEncoding()
        {
            string title = "Profile " + Guid.NewGuid().ToString("N").Substring(0, 6);
            CentralServer.DataSourceProfile saved = null;
            var failures = ConsoleDriver.Run(async run =>
            {
                var table = await OpenPage<DataSourcesTableViewModel>(run, ViewType.DataSources);
                run.Answer = form =>
                {
                    var viewModel = (BaseObjectViewModel)((ViewDialogForm)form).ViewModel;
                    viewModel.ActiveViewType = PageViewType.DataSourceProfileConfiguration;
                    var editor = ((DataSourceProfileConfigurationViewModel)viewModel.PageViewModelInfos[PageViewType.DataSourceProfileConfiguration].ViewModel).DataProfileEditor;
                    editor.CodePage = 437;
                    editor.LineEndingType = "\r\n";
                    for (var started = DateTime.Now; DateTime.Now - started < TimeSpan.FromSeconds(1); System.Threading.Thread.Sleep(20))
                    {
                        Application.DoEvents();
                    }

                    Save(form, title);
                };
                table.Actions.Single(x => x.Text == Garvanex.Shell.Data.ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DataSourceProfile).NewItemCommandTitle).Execute(null);
                await table.RefreshAsync();
                var row = table.Items.FirstOrDefault(x => x.Title == title);
                saved = row == null ? null : Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.DataSourceProfile>(row.Id);
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.True(saved != null, "the new profile is not listed");
            Assert.Equal(437, saved.GetConfigAsPos().CharacterSet);
        }
    }
}
