/*
 * Shows test results as a read-only grid of lines inside a closable dialog captioned Test. Each
 * LineGridItem fills one row with its index, data id, flags, text and variables, and the view
 * creates a TestViewModel as its model. The dialog exposes no accept button. Its cancel button is
 * a surrogate whose click closes the dialog with false.
 */
using System;
using Garvanex.Controls.Buttons;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Views.Grids;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using static Garvanex.Controls.UiGlobals;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    public partial class TestView : TableView, IDialogView
    {
        private readonly IDialogViewModel _dialogViewModel = new DialogViewModel
        {
            CanClose = true,
            Caption = "Test",
            IconBitmap = Images.icon_16_data_source_profile
        };

        private ButtonControlSurrogate _buttonControlSurrogate;

        public TestView()
        {
            InitializeComponent();
            ViewModelType = typeof(TestViewModel);

            // Flags values are sorted by their display text with the default string comparer,
            // while the long Text and Variables columns wrap words and sort with the natural
            // string comparer.
            GridViewBinder
                .AddColumn(c =>
                        c.NewColumn<LineGridItem, int>(GridColumnType.Sizeable, "Line", 50, x => x.Index)
                )
                .AddColumn(c =>
                        c.NewTextColumn<LineGridItem, string>("Data Id", 50, x => x.DataId)
                            .CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                )
                .AddColumn(c =>
                        c.NewTextColumn<LineGridItem, PosConfigRuleFlags>("Flags", 100, x => x.Flags)
                            .CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                )
                .AddColumn(c =>
                        c.NewColumn<LineGridItem, string>(GridColumnType.Sizeable | GridColumnType.WordWrap, "Text", 400, x => x.Text)
                            .CompareWith(Comparers.NaturalStringComparer, ColumnSortMode.DisplayText)
                )
                .AddColumn(c =>
                        c.NewColumn<LineGridItem, string>(GridColumnType.Sizeable | GridColumnType.WordWrap, "Variables", 400, x => x.Variables)
                            .CompareWith(Comparers.NaturalStringComparer, ColumnSortMode.DisplayText)
                );

            _gridView.Readonly().MultiSelect().RestrictSelection().CapitalizeColumnCaptions();

            _buttonControlSurrogate = new ButtonControlSurrogate();
            // The surrogate is returned as CancelButton, and its Clicked handler closes the dialog
            // with false.
            _buttonControlSurrogate.Clicked += (sender, args) => _dialogViewModel.Close(false);
        }

        public IDialogViewModel DialogViewModel
        {
            get { return _dialogViewModel; }
        }

        public System.Windows.Forms.IButtonControl AcceptButton
        {
            get { return null; }
        }

        public System.Windows.Forms.IButtonControl CancelButton
        {
            get { return _buttonControlSurrogate; }
        }
    }
}
