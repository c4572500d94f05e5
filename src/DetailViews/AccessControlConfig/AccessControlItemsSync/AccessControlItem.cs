/*
 * Wraps one access-control resource as a grid row view model and exposes its title, type,
 * identifiers and folder as change-tracked columns. Edits go straight to the wrapped Resource, and
 * a clone taken at construction is the baseline for IsObjectChanged. Channel, access-control and
 * system identifiers are read and written through the resource cast to IAccessControlItem.
 * Assigning SecurityItemRaw copies its SystemId onto the resource.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync
{
    using System;
    using Garvanex.Controls.Grids;
    using Csc.Infrastructure.Annotations;
    using Csc.Infrastructure.Bindings;
    using CentralServer;
    using Csc.Data;
    using Garvanex.Shell.Helpers;
    using Csc.Views.Grids;
    using DevExpress.XtraEditors.DXErrorProvider;

    public sealed class AccessControlItem : ChangeableViewModel, IValidatableGridItem, IDXDataErrorInfo
    {
        private readonly MultipleAccessControlItemsViewModel _context;
        private SecurityItemRaw _securityItemRaw;

        public AccessControlItem(IResource resource, MultipleAccessControlItemsViewModel context)
        {
            this.RaiseEmptyPropertyChanged = false;
            _context = context;
            this.Resource = resource;
            // OriginalResource is the Clone() result captured once here and never reassigned.
            // Later edits to Resource therefore show up as differences against it.
            this.OriginalResource = (IResource) resource.Clone();

            // The constructor fills the field directly, so unlike the property setter it does not
            // copy a SystemId onto the resource.
            this._securityItemRaw = new SecurityItemRaw(resource.Type);
        }

        public SecurityItemRaw SecurityItemRaw
        {
            get => this._securityItemRaw;
            set
            {
                // A null assignment is replaced by a fresh SecurityItemRaw for the resource's
                // type. The property therefore never returns null, and the SystemId copy below
                // always has an object to read from.
                this._securityItemRaw = value ?? new SecurityItemRaw(this.Resource.Type);
                this.SystemId = this._securityItemRaw.SystemId;
            }
        }

        /// <summary>
        /// Тип ресурса
        /// </summary>
        public Type ItemType => this.Resource.ObjectType.GetObjectType();

        public IResource Resource { get; }
        public IResource OriginalResource { get; }

        #region Column Content

        public ImageType ImageType => this.ResourceType.GetImageType();

        /// <summary>
        /// True for a new resource whatever its fields hold. Otherwise true once
        /// CsObjectEqualityComparer.Default finds the resource differs from the snapshot taken at
        /// construction.
        /// </summary>
        [UsedImplicitly]
        [TrackChanges(DefaultValue = false, ReadOnRegistration = false)]
        public bool IsObjectChanged =>
            this.Resource.IsNew() || !CsObjectEqualityComparer.Default.Equals(this.Resource, this.OriginalResource);

        [TrackChanges(ReadOnRegistration = false)]
        [NotifyPropertyChanged(false)]
        public ResourceType ResourceType => this.Resource.Type;

        [TrackChanges(ReadOnRegistration = false)]
        [NotifyPropertyChanged(false)]
        public int Id => this.Resource.Id;

        [TrackChanges(ReadOnRegistration = false)]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get => this.Resource.Title;
            set => this.Resource.Title = value;
        }

        [TrackChanges(ReadOnRegistration = false)]
        [NotifyPropertyChanged(false)]
        public int ChannelId
        {
            get => this.GetAccessControlItem().ChannelId;
            set => this.GetAccessControlItem().ChannelId = value;
        }

        [TrackChanges(ReadOnRegistration = false)]
        [NotifyPropertyChanged(false)]
        public int AccessControlId
        {
            get => this.GetAccessControlItem().AccessControlId;
            set => this.GetAccessControlItem().AccessControlId = value;
        }

        [TrackChanges(ReadOnRegistration = false)]
        [NotifyPropertyChanged(false)]
        public string SystemId
        {
            get => this.GetAccessControlItem().SystemId;
            set => this.GetAccessControlItem().SystemId = value;
        }

        /// <summary>
        /// Built from the SecurityItemRaw's own SystemId and Title, not from the resource's
        /// SystemId. The two match right after each SecurityItemRaw assignment, but writing
        /// SystemId directly later makes them differ.
        /// </summary>
        [TrackChanges(ReadOnRegistration = false)]
        [NotifyPropertyChanged(false)]
        public string DisplaySystemId => CsObjectHelpers.ComposeTitleWithId(this.SecurityItemRaw.SystemId, this.SecurityItemRaw.Title);

        [TrackChanges(ReadOnRegistration = false)]
        [NotifyPropertyChanged(false)]
        public int FolderId
        {
            get => this.Resource.FolderId;
            set => this.Resource.FolderId = value;
        }
        #endregion Column Content

        /// <summary>
        /// Hard cast: ChannelId, AccessControlId and SystemId throw InvalidCastException when
        /// Resource does not implement IAccessControlItem.
        /// </summary>
        private IAccessControlItem GetAccessControlItem()
        {
            return (IAccessControlItem)this.Resource;
        }
    }
}
