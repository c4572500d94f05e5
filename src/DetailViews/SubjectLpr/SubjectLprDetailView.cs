/*
 * Binds the SubjectLpr detail editors to a SubjectLprDetailViewModel once a view model is
 * attached. Each of the four editors is bound two-way and pushes every edit on property change.
 * Captions are supplied for the two validated fields, and an error manager reads the view model's
 * errors.
 */
using System.Windows.Forms;

using Csc.Views;


using System;

using Garvanex.Controls.Controls;
using Csc.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Controls.Helpers;
using DevExpress.XtraEditors.Mask;
using System.ComponentModel.DataAnnotations;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Editors;
using Csc.Infrastructure.Validation;
using Garvanex.Controls.UserControls;
using Garvanex.Controls.Layouts;

namespace Garvanex.Shell.Views.DetailViews.SubjectLpr
{
    #region CreateSubjectLpr
    public partial class SubjectLprDetailView : DetailView
    {
        private CscWrapper _colorWrapper;
        private CscSolidColorEdit _color;
        private CscTableLayoutPanel _table;
        private CscTextBox _title;
        private CscTextBox _pattern;
        private CscCheckBox _mask;

        public SubjectLprDetailView() : base()
        {
            InitializeComponent();
            ViewModelBinding += OnViewModelBinding;
        }

        /// <summary>
        /// Casts ViewModel directly, so any other view model type throws InvalidCastException.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var vm = (SubjectLprDetailViewModel)ViewModel;
            
            // OnPropertyChanged writes each keystroke or toggle into the view model at once
            // instead of waiting for focus to leave the editor.
            ControlBindings.AddBinding(_title.TextEdit, c => c.EditValue, vm, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_color, c => c.EditValue, vm, x => x.Color, null, null, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_pattern.TextEdit, c => c.EditValue, vm, x => x.Pattern, null, null, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_mask.CheckEdit, c => c.EditValue, vm, x => x.Mask, null, null, DataSourceUpdateMode.OnPropertyChanged);
            // Keys are the two properties that carry validation rules, Title and Pattern; values
            // are the captions shown on their editors.
            vm.FieldNames[nameof(vm.Title)] = _title.Caption;
            vm.FieldNames[nameof(vm.Pattern)] = _pattern.Caption;
            // Registered last, after all bindings exist, with the same view model as its data
            // source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
    #endregion
}
