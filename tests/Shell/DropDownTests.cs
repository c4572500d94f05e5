using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Devices;
using Garvanex.Shell.Views.TableViews.Configuration.VideoWalls;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// The drop-down buttons that the pages rebuild leave no menu behind that the main window's loop meets.
    /// </summary>
    public class DropDownTests
    {
        /// <summary>
        /// A device's Move to folder drop-down, answered OK in the folder dialog, then the video walls' create: the new
        /// video wall's view opens and the console still runs on the keys pressed between them.
        /// </summary>
        [Fact]
        public void AfterAMoveToFolderAnotherPagesCreateOpensItsViewAndTheConsoleRuns()
        {
            Form created = null;
            var running = false;
            Assert.Empty(Run(async run =>
            {
                var devices = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                devices.SetSelectedItems(new[] { devices.Items.First() });
                var move = devices.Actions.First(x => x.ActionType == UserActionType.Folders).Text;
                run.Answer = form => ((SelectorBaseViewDialogViewModel)((ViewDialogForm)form).ViewModel).OkCommand.Execute(null);
                // its drop-down opened (as its arrow opens it), then Move to folder on its face: the page rebuilds its menus
                var button = Shown<CscDropDownButton>().First(x => x.Text == move);
                button.ShowDropDown();
                button.PerformClick();
                await Within(devices.RefreshAsync(), 20);
                // the user's next key goes through the main window's loop
                PressShift(Application.OpenForms.OfType<MainFormView>().First());
                await Task.Delay(500);

                await OpenPage<VideoWallsTableViewModel>(run, ViewType.VideoWalls);
                run.Answer = form => (created = form).Close();
                Shown<CscDropDownButtonControl>().Single().Button.PerformClick();
                running = Application.OpenForms.OfType<MainFormView>().Any(x => x.Visible);
            }));

            Assert.IsType<ViewDialogForm>(created);
            Assert.True(running);
        }

        /// <summary>A press of Shift, posted to the window's queue as Mono's X11 driver posts it (Xvfb has no window manager
        /// to give the window the keyboard).</summary>
        private static void PressShift(Form form)
        {
            var forms = typeof(Form).Assembly;
            var msg = forms.GetType("System.Windows.Forms.Msg");
            var post = forms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            foreach (var message in new[] { 0x100, 0x101 })
            {
                post.Invoke(null, new[] { form.Handle, Enum.ToObject(msg, message), (IntPtr)Keys.ShiftKey, IntPtr.Zero });
            }
        }

        private static IEnumerable<T> Shown<T>() where T : Control =>
            Application.OpenForms.OfType<MainFormView>().SelectMany(Descendants).OfType<T>().Where(x => x.Visible);

        private static IEnumerable<Control> Descendants(Control control) => control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
    }
}
