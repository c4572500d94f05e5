/*
 * Editing model for a GarvanexPortal, shown through PortalPropertiesView. Each property reads from
 * or writes straight to the owning portal and then calls RaiseUpdated, which runs Update and fires
 * Updated. Colors are split into an opaque RGB part and separate opacity bytes, and geometry is
 * read-only in relative units. Two commands let the user remove the portal or pick the linked
 * resource.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using CentralServer;
using Csc.Data;
using Csc.D2D;
using Csc.D2D.VideoOverlay;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Ui;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using SharpDX;
using Color=System.Drawing.Color;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    [View(typeof (PortalPropertiesView))]
    internal class GarvanexPortalUiProperties : ChangeableViewModel, IUiProperties
    {
        public GarvanexPortalUiProperties(GarvanexPortal owner, VideoAnalyticsViewModel vm)
        {
            Owner = owner;
            _vm = vm;
            // DeleteCommand removes this owner from the given video analytics view model.
            DeleteCommand = new HardCommand(() => vm.RemoveItem(owner));
            SelectResourceIdCommand = new HardCommand(ExecuteSelectResourceIdCommand);
        }

        /// <summary>
        /// DeleteCommand stays null with this constructor; only resource selection is wired up.
        /// </summary>
        public GarvanexPortalUiProperties(GarvanexPortal owner)
        {
            Owner = owner;
            SelectResourceIdCommand = new HardCommand(ExecuteSelectResourceIdCommand);
        }


        private readonly VideoAnalyticsViewModel _vm;

        [NotifyPropertyChanged(false)]
        public ShapeType ShapeType
        {
            get { return Owner.ShapeType; }
            set
            {
                Owner.ShapeType = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public Color BackColor
        {
            // Alpha is forced to 255 so the color shows opaque; opacity is edited through
            // BackOpacity.
            get { return Color.FromArgb(255, Owner.BackColor.ToColor()); }
            set
            {
                // Only red, green and blue change; the current alpha of the owner's back color is
                // kept.
                Owner.BackColor = new SharpDX.Color((Vector3)value.ToColor().ToColor3(), Owner.BackColor.A / 255f);
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public string FontName
        {
            get { return Owner.FontName; }
            set
            {
                Owner.FontName = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public double FontSize
        {
            get { return Owner.FontSize; }
            set
            {
                Owner.FontSize = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsLabelSet
        {
            get { return Owner.IsLabelSet; }
            set
            {
                Owner.IsLabelSet = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public string Label
        {
            get { return Owner.Label; }
            set
            {
                Owner.Label = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public Color ForeColor
        {
            // Same split as BackColor: opaque for display, and the owner's alpha is kept on write.
            get { return Color.FromArgb(255, Owner.ForeColor.ToColor()); }
            set
            {
                Owner.ForeColor = new SharpDX.Color((Vector3)value.ToColor().ToColor3(), Owner.ForeColor.A / 255f);
                RaiseUpdated();
            }
        }

        public ICommand DeleteCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public int LinkedResourceId
        {
            get { return Owner.LinkedResourceId; }
            set
            {
                // The owner's setter reruns its title, image type and icon update before this
                // model notifies.
                Owner.LinkedResourceId = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public UiPointF Location
        {
            // Read-only; the owner's relative location rounded to three decimals, e.g. 0.12345
            // shows as 0.123.
            get
            {
                var relative = Owner.RelativeLocation;
                return new UiPointF((float)Math.Round(relative.X, 3), (float)Math.Round(relative.Y, 3));
            }
        }

        [NotifyPropertyChanged(false)]
        public byte BackOpacity
        {
            get { return Owner.BackColor.A; }
            set
            {
                // Keeps the RGB part and sets alpha from the byte, e.g. 128 becomes 128/255, about
                // 0.502.
                Owner.BackColor = new SharpDX.Color((Vector3)Owner.BackColor.ToColor3(), value / 255f);
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public byte ForeOpacity
        {
            get { return Owner.ForeColor.A; }
            set
            {
                // Same as BackOpacity, applied to the fore color.
                Owner.ForeColor = new SharpDX.Color((Vector3)Owner.ForeColor.ToColor3(), value / 255f);
                RaiseUpdated();
            }
        }

        public GarvanexPortal Owner { get; private set; }

        public ICommand SelectResourceIdCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public SizeF Size
        {
            get
            {
                // Read-only relative size, rounded to three decimals like Location.
                var relative = Owner.RelativeSize;
                return new SizeF((float)Math.Round(relative.Width, 3), (float)Math.Round(relative.Height, 3));
            }
        }

        [NotifyPropertyChanged(false)]
        public string Title
        {
            get { return Owner.Title; }
        }

        [NotifyPropertyChanged(false)]
        public string Type
        {
            // Image tag for the portal's current ImageType, followed by a localized shortcut
            // label.
            get { return DxHtmlTools.AppendImageTag("", Owner.ImageType) + " " + Resources.GarvanexPortalUiProperties_Type_shortcut; }
        }
        IUiPropertiesProvider IUiProperties.Owner
        {
            get { return Owner; }
        }

        public event EventHandler Updated;

        /// <summary>
        /// Setters write to Owner immediately, so there is nothing to push here.
        /// </summary>
        public void UpdateOwner()
        {
        }

        public bool Fix()
        {
            return true;
        }

        private void ExecuteSelectResourceIdCommand()
        {
            // Starts the picker from the currently linked id. The filter limits choices to the
            // listed resource types and adds a Shortcut-typed entry labeled with the None text.
            IResource resource = new Resource(ResourceType.alete_PortalView);
            resource.Id = LinkedResourceId;

            if (Utils.SelectAddableResource(ref resource, Resources.Utils_AssignResource_Caption, Resources.Utils_TableCaption_AvailableResources,
                x => x.Type == ResourceType.DataSource || x.Type == ResourceType.Alarm ||
                     x.Type == ResourceType.Function || x.Type == ResourceType.Input ||
                     x.Type == ResourceType.OPCDataPoint || x.Type == ResourceType.Output ||
                     x.Type == ResourceType.Schedule || x.Type == ResourceType.SystemReport || x.Type == ResourceType.alete_NumberLine, new DefaultResource(CSObjectTypes.Shortcut, ResourceType.Shortcut, Resources.None)))
            {
                // Runs only when the user confirms; cancelling leaves the link unchanged.
                LinkedResourceId = resource.Id;
                RaiseUpdated();
            }
        }

        public void RaiseUpdated()
        {
            // Update runs first, then the Updated event.
            Update();
            OnUpdated();
        }

        protected virtual void OnUpdated()
        {
            var handler = Updated;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
