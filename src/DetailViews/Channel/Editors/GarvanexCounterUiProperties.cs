/*
 * Exposes a counter overlay item's font, label, colour, opacity, relative position, size and
 * linked resource as editable properties for the view named in its View attribute. Colour and
 * opacity share Owner.ForeColor: a colour edit keeps the stored alpha, and an opacity edit keeps
 * the stored RGB. Position and size are shown rounded to three decimals. The resource picker lists
 * VCA and software counters, filtered to the channel's server when one is known.
 */
using Csc.D2D;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Ui;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using Color = SharpDX.Color;
using Utils = Garvanex.Shell.Views.Common.Utils;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    /// <summary>
    /// Edits a GarvanexCounter in place. Every setter writes straight to Owner and then raises
    /// Updated, so this class keeps no copy of its own.
    /// </summary>
    [View(typeof(CounterPropertiesView))]
    internal class GarvanexCounterUiProperties : ChangeableViewModel, IUiProperties
    {
        private readonly VideoAnalyticsViewModel _videoAnalyticsViewModel;

        /// <summary>
        /// With a view model, DeleteCommand removes the owner from that view model, and the picker
        /// can limit its list to the channel's server.
        /// </summary>
        public GarvanexCounterUiProperties(CscCounter owner, VideoAnalyticsViewModel videoAnalyticsViewModel)
        {
            Owner = owner;
            _videoAnalyticsViewModel = videoAnalyticsViewModel;
            DeleteCommand = new HardCommand(() => videoAnalyticsViewModel.RemoveItem(owner));
            SelectResourceIdCommand = new HardCommand(ExecuteSelectResourceIdCommand);
        }

        /// <summary>
        /// With no view model, DeleteCommand stays null and the picker gets server id 0, so it
        /// lists counters from every server.
        /// </summary>
        public GarvanexCounterUiProperties(CscCounter owner)
        {
            Owner = owner;
            SelectResourceIdCommand = new HardCommand(ExecuteSelectResourceIdCommand);
        }

        [NotifyPropertyChanged(false)]
        public string FontName
        {
            get => Owner.FontName;
            set
            {
                Owner.FontName = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public double FontSize
        {
            get => Owner.FontSize;
            set
            {
                Owner.FontSize = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsLabelSet
        {
            get => Owner.IsLabelSet;
            set
            {
                Owner.IsLabelSet = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public string Label
        {
            get => Owner.Label;
            set
            {
                Owner.Label = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public System.Drawing.Color ForeColor
        {
            // Alpha is forced to 255 so the edited colour shows as opaque; the stored alpha is
            // edited through ForeOpacity instead.
            get => System.Drawing.Color.FromArgb(255, Csc.D2D.HelpersD2D.ToColor(Owner.ForeColor));
            set
            {
                // The current alpha is kept: a stored A of 128 becomes 128/255, about 0.502, and
                // is written back with the new RGB.
                Owner.ForeColor = new Color((SharpDX.Vector3)value.ToColor().ToColor3(), (float)Owner.ForeColor.A / 255f);
                RaiseUpdated();
            }
        }

        public ICommand DeleteCommand { get; }

        [NotifyPropertyChanged(false)]
        public int LinkedResourceId
        {
            get => Owner.LinkedResourceId;
            set
            {
                Owner.LinkedResourceId = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public UiPointF Location
        {
            // Rounding to mitigate floating point precision
            get
            {
                // Example: a stored X of 0.123456 is shown as 0.123.
                var relativeLocation = Owner.RelativeLocation;
                return new(
                    (float)Math.Round(relativeLocation.X, 3),
                    (float)Math.Round(relativeLocation.Y, 3)
                );
            }

            set
            {
                Owner.RelativeLocation = new(value.X, value.Y);
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public byte ForeOpacity
        {
            get => Owner.ForeColor.A;
            set
            {
                // The current RGB is kept and alpha is set from the byte, so 51 becomes 0.2.
                Owner.ForeColor = new Color((SharpDX.Vector3)Owner.ForeColor.ToColor3(), value / 255f);
                RaiseUpdated();
            }
        }
        public CscCounter Owner { get; }
        public ICommand SelectResourceIdCommand { get; }

        [NotifyPropertyChanged(false)]
        public System.Drawing.SizeF Size
        {
            get
            {
                var relativeSize = Owner.RelativeSize;
                return new(
                    (float)Math.Round(relativeSize.Width, 3),
                    (float)Math.Round(relativeSize.Height, 3)
                );
            }

            set
            {
                // The value is stored unrounded; only the getter rounds, to three decimals.
                Owner.RelativeSize = value.ToSize2F();
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public string Title => ((Csc.D2D.VideoOverlay.VideoOverlayItem)Owner).Title;

        [NotifyPropertyChanged(false)]
        public string Type => $"{DxHtmlTools.AppendImageTag("", ImageType.Aggregate)} {Resources.GarvanexCounterUiProperties_Type_Counter}";

        IUiPropertiesProvider IUiProperties.Owner => Owner;

        public event EventHandler Updated;

        public void UpdateOwner()
        {
        }

        public bool Fix()
        {
            // Always reports success, with no checks.
            return true;
        }

        public void RaiseUpdated()
        {
            // The base Update call runs first, and only then is Updated raised to subscribers.
            Update();
            OnUpdated();
        }

        protected virtual void OnUpdated()
        {
            Updated?.Invoke(this, EventArgs.Empty);
        }

        private void ExecuteSelectResourceIdCommand()
        {
            // Server id 0 means no channel server is known, and it turns off the server filter
            // below.
            var serverId = _videoAnalyticsViewModel?.DeviceChannel?.ServerId ?? 0;
            // The picker is seeded with the current LinkedResourceId, and SelectAddableResource
            // can replace the resource through ref.
            CentralServer.IResource resource = new CentralServer.Resource(CentralServer.ResourceType.VcaCounter)
            {
                Id = LinkedResourceId
            };
            var entitySet = Globals.CurrentSession.DataReader.Cache;
            if (Utils.SelectAddableResource(ref resource, Resources.CounterLinkedResourceEditor_SelectAddableResource_Caption, Resources.CounterLinkedResourceEditor_SelectAddableResource_TableCaption, () =>
                {
                    var resources = new List<CentralServer.IResource>();
                    // Each list keeps a counter when no filter applies, or when its parent server
                    // resolves and matches; under a filter, a counter whose server can't be
                    // resolved is dropped.
                    resources.AddRange(Globals.CurrentSession.DataReader.GetCache<CentralServer.VcaCounter>().Values.Where(x => serverId == 0 || (DataHelpers.TryGetServerId(x, entitySet, out var parentServerId) && parentServerId == serverId)));
                    resources.AddRange(Globals.CurrentSession.DataReader.GetCache<CentralServer.SoftwareCounter>().Values.Where(x => serverId == 0 || (DataHelpers.TryGetServerId(x, entitySet, out var parentServerId) && parentServerId == serverId)));
                    return resources;
                }, new Csc.Data.DefaultResource(CentralServer.CSObjectTypes.SoftwareCounter, CentralServer.ResourceType.SoftwareCounter, Resources.None, 0), new List<CentralServer.ResourceType> { CentralServer.ResourceType.SoftwareCounter, CentralServer.ResourceType.VCA_COUNTER }, true, new()
            {
                DeviceChannelId = _videoAnalyticsViewModel?.DeviceChannel?.Id
            }))
            {
                // This runs only when the picker returns true, and it stores the chosen resource's
                // id.
                LinkedResourceId = resource.Id;
                RaiseUpdated();
            }
        }
    }
}
