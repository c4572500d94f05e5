/*
 * Checks what a user sees in the console's windows. Offenders walks a form's visible controls and
 * reports each input control, button or grid that has no size or lies outside its parent's client
 * area, and each tool strip item left with no room. The login tests start the console on the UI
 * thread and find the login dialog with a polling timer. The other tests use ConsoleDriver.Run,
 * whose answer inspects each dialog as it opens and then closes it. Two tests check where keyboard
 * focus goes when a dialog closes, and one checks the login dialog's Tab order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using Garvanex.Controls.Controls;
using Garvanex.Controls.NavBar;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Devices;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// What a user sees: each visible field, button and grid of a screen lies inside its parent, down from the
    /// window, with a width and height above zero.
    /// </summary>
    public class LayoutTests
    {
        /// <summary>
        /// The login dialog is checked by Offenders.
        /// </summary>
        [Fact]
        public void TheLoginDialogShowsItsFieldsAndButtons()
        {
            // Starts with a failure message that only a found dialog replaces, so the test fails
            // if the login dialog never shows.
            var offenders = new List<string> { "the login dialog did not open" };
            UiThread.Run(() =>
            {
                Globals.QuickConnectionData = null;
                // Start runs on this thread after the timer is made, so the dialog is looked for
                // from the timer's ticks every 200 ms.
                var timer = new Timer { Interval = 200, Enabled = true };
                timer.Tick += (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<ViewDialog>().FirstOrDefault(x => x.Visible);
                    if (dialog != null)
                    {
                        // Stopped first so a later tick does not inspect the closing dialog again.
                        timer.Stop();
                        offenders = Offenders(dialog);
                        dialog.Close();
                    }
                };
                ConsoleApplication.Start(new string[0]);
                timer.Dispose();
            });
            Assert.True(offenders.Count == 0, string.Join(Environment.NewLine, offenders));
        }

        // From the host, Tab goes to the authorization, the user, the password, Advanced and then OK, as they stand.
        [Fact]
        public void TheLoginDialogsTabGoesThroughItsFieldsAsTheyStand()
        {
            // The expected order: the first name is where focus is put, and each next one is where
            // one Tab from the previous field lands.
            var fields = new[] { "_hostWrapper", "_auth", "_user", "_pass", "_advanced", "_okButton" };
            var order = new List<string>();
            UiThread.Run(() =>
            {
                Globals.QuickConnectionData = null;
                var timer = new Timer { Interval = 200, Enabled = true };
                timer.Tick += (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<ViewDialog>().FirstOrDefault(x => x.Visible);
                    if (dialog == null)
                    {
                        return;
                    }

                    timer.Stop();
                    // Focuses the first text box among the host wrapper's descendants, which is
                    // the starting field.
                    Descendants(dialog).First(x => x.Name == fields[0]).Controls.Cast<Control>().SelectMany(Descendants).OfType<TextBoxBase>().First().Focus();
                    for (var i = 0; i < fields.Length; i++)
                    {
                        var focused = Descendants(dialog).FirstOrDefault(x => x.Focused);
                        // Walks up from the focused control to the nearest ancestor with a listed
                        // name, so a focused inner editor counts as its field; if none is found,
                        // null is recorded.
                        var field = focused;
                        while (field != null && !fields.Contains(field.Name))
                        {
                            field = field.Parent;
                        }

                        order.Add(field?.Name);
                        // The Tab key as the focused control takes it.
                        var tab = Message.Create(focused?.Handle ?? IntPtr.Zero, 0x100, (IntPtr)Keys.Tab, IntPtr.Zero);
                        // With nothing focused the message gets a zero handle and is not sent.
                        focused?.PreProcessMessage(ref tab);
                        // Lets the focus change be handled before the next field is read.
                        Application.DoEvents();
                    }

                    dialog.Close();
                };
                ConsoleApplication.Start(new string[0]);
                timer.Dispose();
            });
            Assert.Equal(fields, order);
        }

        // A selector that can create what it lists (the server's auth notifications) shows its New button in its footer.
        [Fact]
        public void ASelectorShowsItsNewButtonInItsFooter()
        {
            var offenders = new List<string>();
            // Run returns the driver's failures, which are asserted together with the layout
            // offenders.
            var failures = Run(run =>
            {
                run.Answer = form =>
                {
                    offenders.AddRange(Offenders(form));
                    form.Close();
                };
                var id = 0;
                // Opens the auth notification selector with id 0 in a new ResourceContext; the
                // answer checks the selector and closes it.
                Garvanex.Shell.Views.Common.Utils.SelectAuthNotification(ref id, new Csc.Data.ResourceContext(), true);
                return Task.CompletedTask;
            });
            Assert.True(failures.Count == 0 && offenders.Count == 0, string.Join(Environment.NewLine, failures.Concat(offenders)));
        }

        // When a dialog of the menu closes, the keys go to the main window's control that had them before.
        [Fact]
        public void TheMainWindowTakesTheFocusBackWhenADialogCloses()
        {
            var focused = false;
            var failures = Run(run =>
            {
                // Focuses the first TreeView of the main window before opening About.
                var tree = Descendants(Application.OpenForms.OfType<MainFormView>().First()).OfType<TreeView>().First();
                tree.Focus();
                run.Answer = form => form.Close();
                run.Main.AboutCommand.Execute(null);
                // Lets the main window handle the focus change after the About dialog has closed.
                Application.DoEvents();
                focused = tree.Focused;
                return Task.CompletedTask;
            });
            Assert.True(failures.Count == 0 && focused, string.Join(Environment.NewLine, failures));
        }

        // When a dialog opened from a menu dialog closes, the keys go to the menu dialog's field that had them before.
        [Fact]
        public void AMenuDialogTakesTheFocusBackWhenADialogItOpenedCloses()
        {
            var focused = false;
            var failures = Run(run =>
            {
                run.Answer = form =>
                {
                    // Focuses the last visible text box of the change password dialog, then opens
                    // an owned modal form over it that a timer closes after 200 ms.
                    var field = Descendants(form).OfType<TextBoxBase>().Last(x => x.Visible);
                    field.Focus();
                    using (var nested = new Form())
                    {
                        var timer = new Timer { Interval = 200, Enabled = true };
                        timer.Tick += (sender, e) => nested.Close();
                        nested.ShowDialog(form);
                        timer.Dispose();
                    }

                    // Handles pending messages so the focus return after the nested form's close
                    // has happened before focus is read.
                    Application.DoEvents();
                    focused = field.Focused;
                    form.Close();
                };
                run.Main.ChangePasswordCommand.Execute(null);
                return Task.CompletedTask;
            });
            Assert.True(failures.Count == 0 && focused, string.Join(Environment.NewLine, failures));
        }

        // The devices page with its create drop-down, and a device's detail view on its Details page.
        [Fact]
        public void TheDevicesPageAndADevicesDetailViewShowTheirFieldsAndButtons()
        {
            var offenders = new List<string>();
            var failures = Run(async run =>
            {
                var table = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                var mainForm = Application.OpenForms.OfType<MainFormView>().First();
                // A fixed window size of 1280 by 800 gives the layout a known client area; the
                // delay lets it settle before the walk.
                mainForm.Size = new Size(1280, 800);
                await Task.Delay(500);
                offenders.AddRange(Offenders(mainForm));
                run.Answer = form =>
                {
                    offenders.AddRange(Offenders(form));
                    form.Close();
                };
                Edit(table, table.Items.First(x => x.ItemType == ResourceType.Device));
            });
            Assert.True(failures.Count == 0 && offenders.Count == 0, string.Join(Environment.NewLine, failures.Concat(offenders)));
        }

        // A page clicked in a device's detail view's nav bar is the one shown, and the bar marks its link.
        [Fact]
        public void ThePageChosenInADetailViewsNavBarIsShownAndMarked()
        {
            var failures = Run(async run =>
            {
                var table = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                run.Answer = form =>
                {
                    var pages = Descendants(form).OfType<NavigatorViewsControl>().First();
                    // Collects the visible, enabled links in group order; the first of them must
                    // be selected when the view opens.
                    var links = pages.Navigator.Groups.SelectMany(x => x.ItemLinks).Where(x => x.Visible && x.Enabled).ToList();
                    Assert.Same(links[0], pages.Navigator.SelectedLink);
                    var first = pages.ViewCollection.SelectedControl;
                    links.Last().PerformClick();
                    Application.DoEvents();
                    Assert.Same(links.Last(), pages.Navigator.SelectedLink);
                    // The view model's ActiveViewType must follow the click to the Value of the
                    // clicked link's NavBarItemViewModel.
                    Assert.Equal(((NavBarItemViewModel)links.Last().Item.Tag).Value, ((BaseObjectViewModel)((ViewDialogForm)form).ViewModel).ActiveViewType);
                    // The view collection must show a different control than at the start, and
                    // that control must be visible.
                    Assert.True(pages.ViewCollection.SelectedControl != first && pages.ViewCollection.SelectedControl.Visible);
                    form.Close();
                };
                Edit(table, table.Items.First(x => x.ItemType == ResourceType.Device));
            });
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        [Fact]
        public void TheMainViewsDialogsShowTheirFieldsAndButtons()
        {
            var offenders = new List<string>();
            var failures = Run(run =>
            {
                // Each menu command's dialog is checked and closed in turn; the answer is set anew
                // before each command.
                foreach (var command in new[]
                         {
                             run.Main.AboutCommand, run.Main.SettingsCommand, run.Main.CyberSecurityCommand, run.Main.AutomatedBackupConfigurationCommand,
                             run.Main.SystemUpgradeCommand, run.Main.CloudConnectorCommand, run.Main.ChangePasswordCommand
                         })
                {
                    run.Answer = form =>
                    {
                        offenders.AddRange(Offenders(form));
                        form.Close();
                    };
                    command.Execute(null);
                }

                return Task.CompletedTask;
            });
            Assert.True(failures.Count == 0 && offenders.Count == 0, string.Join(Environment.NewLine, failures.Concat(offenders)));
        }

        /// <summary>
        /// The visible controls of the form a user must reach (fields, buttons, lists, grids) that are empty or lie
        /// outside their parent's client area, or inside a parent that does (an auto-scrolled parent may hold them
        /// anywhere): each as the form's text, the path of names and the bounds against the parent's client size.
        /// </summary>
        internal static List<string> Offenders(Form form)
        {
            // Processes pending messages first so the form has laid out before bounds are read.
            Application.DoEvents();
            var offenders = new List<string>();
            // Visits visible controls depth first. A control of an input, button, list or grid
            // kind is checked and not entered; any other control is entered.
            void Walk(Control control)
            {
                // A menu or tool bar item that found no room in its strip is not shown.
                offenders.AddRange((control as ToolStrip)?.Items.Cast<ToolStripItem>().Where(x => x.Available && x.Placement == ToolStripItemPlacement.None)
                    .Select(x => form.Text + ": " + Path(form, control) + "/" + x.Text + " has no room") ?? Enumerable.Empty<string>());
                // Hidden controls are skipped together with everything below them.
                foreach (var child in control.Controls.Cast<Control>().Where(x => x.Visible))
                {
                    if (!(child is BaseEdit || child is IButtonControl || child is TextBoxBase || child is ListControl || child is DataGridView
                          || child is GridControl || child is TreeList || child is CscDropDownButtonControl))
                    {
                        Walk(child);
                        continue;
                    }

                    // Checks child and each ancestor up to the form. The first level that has no
                    // size or leaves its parent's client rectangle is reported and the climb
                    // stops, so each child is reported once. Under a parent with AutoScroll only
                    // size counts. For example, a button at x 300 and 80 wide, in a panel with a
                    // 320 by 40 client area, ends at 380 and is reported.
                    for (var x = child; x != form; x = x.Parent)
                    {
                        var client = x.Parent.ClientSize;
                        if (x.Width <= 0 || x.Height <= 0 || !((x.Parent as ScrollableControl)?.AutoScroll == true || new Rectangle(Point.Empty, client).Contains(x.Bounds)))
                        {
                            // An ancestor at fault is named after "in", so the report shows which
                            // level is out of bounds.
                            offenders.Add(form.Text + ": " + Path(form, child) + (x == child ? " " : " in " + Path(form, x) + " ") + x.Bounds + " in " + client);
                            break;
                        }
                    }
                }
            }

            Walk(form);
            return offenders;
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }

        /// <summary>
        /// Joins the names from just below form down to control with slashes, using the type name
        /// for a control with no Name, as in "/_panel/SimpleButton"; the form itself gives the
        /// empty string.
        /// </summary>
        internal static string Path(Control form, Control control)
        {
            return control == form ? string.Empty : Path(form, control.Parent) + "/" + (string.IsNullOrEmpty(control.Name) ? control.GetType().Name : control.Name);
        }
    }
}
