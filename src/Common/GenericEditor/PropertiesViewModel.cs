using System.Collections.Generic;
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    /// <summary>
    /// A list of properties shown on one editor page (CommonPropertiesView), with the commands shown
    /// under them. The view model is changed while one of its properties is, its validation holds
    /// the properties' broken rules, and ResetChanges resets the properties too.
    /// </summary>
    public class PropertiesViewModel : ChangeableViewModel
    {
        private readonly HashSet<Property> _attached = new HashSet<Property>();
        private string _caption;

        public PropertiesViewModel()
        {
            Properties.ListChanged += Properties_ListChanged;
            RegisterGetIsChangedDelegate(IsAnyPropertyChanged);
            RegisterResetChangesDelegate(ResetProperties);
        }

        /// <summary>
        /// The caption of the page that shows the properties.
        /// </summary>
        public string Caption
        {
            get => _caption;
            set => SetField(ref _caption, value);
        }

        [NotifyPropertyChanged(false)]
        public BindingList<Property> Properties { get; } = new BindingList<Property>();

        [NotifyPropertyChanged(false)]
        public BindingList<UiCommand> Commands { get; } = new BindingList<UiCommand>();

        /// <summary>
        /// Follows the edits of every property now in the list, so each one updates this view
        /// model's state. Properties added to the list later are followed as they come.
        /// </summary>
        public void Init()
        {
            foreach (var property in Properties)
            {
                Attach(property);
            }

            UpdateState();
        }

        protected override ValidationResult DoValidation(bool force)
        {
            var result = base.DoValidation(force);
            foreach (var property in Properties)
            {
                if (!property.CanValidate)
                {
                    continue;
                }

                property.Validate();
                foreach (var error in property.LastValidationResult.ValidationErrors)
                {
                    result.ValidationErrors.Add(error);
                }
            }

            return result;
        }

        private void Properties_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                return;
            }

            // Properties no longer in the list stop updating this view model.
            foreach (var property in new List<Property>(_attached))
            {
                if (!Properties.Contains(property))
                {
                    property.StateChanged -= Property_StateChanged;
                    _attached.Remove(property);
                }
            }

            Init();
        }

        private void Attach(Property property)
        {
            if (property != null && _attached.Add(property))
            {
                property.StateChanged += Property_StateChanged;
            }
        }

        private void Property_StateChanged(object sender, System.EventArgs e)
        {
            UpdateState();
        }

        private bool IsAnyPropertyChanged()
        {
            var changed = false;
            foreach (var property in Properties)
            {
                property.DetectChanges();
                changed |= property.IsChanged;
            }

            return changed;
        }

        private void ResetProperties()
        {
            foreach (var property in Properties)
            {
                property.ResetChanges();
            }
        }
    }
}
