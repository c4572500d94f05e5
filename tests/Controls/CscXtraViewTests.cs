/*
 * Checks CscXtraView's view-model binding and CscWizardItem's preferred height. The view raises
 * ViewModelBinding and ViewModelUnbinding as its ViewModel changes, and the tests log or count
 * these events. The log shows that binding waits until the handle exists and that each change
 * unbinds the old model before binding the new one. It also shows that null only unbinds, and the
 * count shows that setting the same model again raises nothing. The wizard test shrinks a step
 * that was set too high.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Xunit;

namespace Garvanex.Shell.Tests.Controls
{
    public class CscXtraViewTests
    {
        [Fact]
        public void SettingAndClearingTheViewModelBindsAndUnbindsIt()
        {
            UiThread.Run(() =>
            {
                var calls = new List<string>();
                using (var view = new CscXtraView())
                {
                    // Each handler reads ViewModel as it runs. The expected log needs the old
                    // model still in place during ViewModelUnbinding and the new one already set
                    // during ViewModelBinding.
                    view.ViewModelBinding += (s, e) => calls.Add("binding " + view.ViewModel);
                    view.ViewModelUnbinding += (s, e) => calls.Add("unbinding " + view.ViewModel);

                    view.ViewModel = "first";
                    // Nothing is bound while no handle exists. Reading Handle below creates it,
                    // and that is when the first binding runs.
                    Assert.False(view.IsBound);
                    Assert.NotEqual(IntPtr.Zero, view.Handle);
                    Assert.True(view.IsBound);
                    view.ViewModel = "second";
                    // Null unbinds "second" and binds nothing, so the log ends with "unbinding
                    // second" and IsBound turns false.
                    view.ViewModel = null;

                    Assert.False(view.IsBound);
                    Assert.Equal(new[] { "binding first", "unbinding first", "binding second", "unbinding second" }, calls);
                }
            });
        }

        [Fact]
        public void SettingTheSameViewModelAgainDoesNotRebind()
        {
            UiThread.Run(() =>
            {
                int bindings = 0;
                using (var view = new CscXtraView())
                {
                    var viewModel = new object();
                    view.ViewModelBinding += (s, e) => bindings++;
                    // The handle is created first, so the first set binds at once. Setting the
                    // same object again must not raise ViewModelBinding a second time.
                    Assert.NotEqual(IntPtr.Zero, view.Handle);

                    view.ViewModel = viewModel;
                    view.ViewModel = viewModel;

                    Assert.Equal(1, bindings);
                }
            });
        }

        [Fact]
        public void AWizardStepIsAsHighAsItsCaptionAndDescriptionAfterItWasHigher()
        {
            UiThread.Run(() =>
            {
                // The step's image stands docked to its left, as high as the step.
                using (var item = new CscWizardItem { Step = "Step 1: Server", Description = "First line", Width = 300, Height = 300 })
                {
                    // The item starts 300 high. Its preferred height must still fall between two
                    // lines of its font (step and description) and 100 pixels, which rules out the
                    // height it was given.
                    item.PerformLayout();
                    Assert.InRange(item.GetPreferredSize(Size.Empty).Height, 2 * item.Font.Height, 100);
                }
            });
        }
    }
}
