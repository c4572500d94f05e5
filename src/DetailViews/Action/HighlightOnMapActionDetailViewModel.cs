/*
 * Edits the map parameter of a highlight-on-map action. Load takes the map from the action's
 * ResourceParameterId, or falls back to an all-maps folder resource. The change command lets the
 * user pick another map, and Save writes the chosen map's Id back to the action. MapTitle and
 * MapImage are read-only values derived from the map field. A validation rule keyed to MapTitle
 * requires Map to be non-null.
 */
using System;
using System.Drawing;
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	public class HighlightOnMapActionDetailViewModel : ActionDetailViewModel
	{
		/// <summary>
		/// Load sets this either to a cached resource or to _allMapsResource.
		/// </summary>
		private IResource _map;
		/// <summary>
		/// This fallback is used when the action has ResourceParameterId 0 or is of another type.
		/// It is built once per instance.
		/// </summary>
		private readonly IResource _allMapsResource;

		/// <summary>
		/// Initializes a new instance of the <see cref="HighlightOnMapActionDetailViewModel"/> class.
		/// </summary>
		public HighlightOnMapActionDetailViewModel()
			: base( ActionTypes.HighlightOnMap, UseOption.OptIn )
		{
			RegisterProperty<HighlightOnMapActionDetailViewModel, string>( x => x.MapTitle, false );
			RegisterProperty<HighlightOnMapActionDetailViewModel, Image>( x => x.MapImage, false );

			ChangeVideoWallCommand = new HardCommand( ExecuteChangeMapCommand );
			// The error is keyed to MapTitle, which is what the map box displays, while the check
			// itself reads Map.
			AddValidationRule<HighlightOnMapActionDetailViewModel, string>( () => MapTitle, () => this,
				x => x.Map != null, x => Resources.HighlightOnMapActionDetailViewModel_SendToField_Error );
			_allMapsResource = new DefaultResource( CSObjectTypes.MapFolder, ResourceType.MapFolder,
				Resources.HighlightOnMapActionDetailViewModel_All_maps );
		}

		public ICommand ChangeVideoWallCommand { get; private set; }


		public IResource Map
		{
			get { return _map; }
			set { SetProperty2( ref _map, value, nameof( Map ) ); }
		}

		public Image MapImage
		{
			// A map whose Id is 0 gets no icon, even though it is set.
			get { return _map != null && _map.Id != 0 ? _map.GetImage16() : null; }
		}

		public string MapTitle
		{
			// With no map set, the title falls back to the Resources.None text.
			get { return _map != null ? _map.GetDisplayTitle() : Resources.None; }
		}

		private void ExecuteChangeMapCommand()
		{
			// The command works on a copy so that a cancelled selection leaves _map untouched.
			// Only a true result assigns through Map, which raises the change notification.
			var tempResource = _map;
			if ( Common.Utils.SelectMapForHighlighOnMapAction( ref tempResource, _allMapsResource ) )
				Map = tempResource;
		}

		public override void Load( ICSObject resource, ObjectResult response )
		{
			var action = (CentralServer.Action)resource;
			// An existing action of another type is skipped and keeps this view model's previous
			// state. New actions always load.
			if ( !resource.IsNew() && action.ActionType != MyActionType )
				return;
			base.Load( resource, response );
			// For example, a HighlightOnMap action with ResourceParameterId 42 gets cached
			// resource 42. A parameter of 0, or a new action of another type, gets
			// _allMapsResource.
			_map = action.ActionType == MyActionType && action.ResourceParameterId != 0 ?
				(IResource)Globals.CurrentSession.DataReader.GetCachedItem<Resource>( action.ResourceParameterId ) : _allMapsResource;
			// ResetChanges runs after tracking starts, so the loaded map becomes the baseline and
			// only later edits count as changes.
			TrackChanges( () => _map );

			ResetChanges();
			UpdateState();
		}

		public override void Save( ICSObject resource, UpdateRequest request )
		{
			base.Save( resource, request );
			((CentralServer.Action)resource).ResourceParameterId = _map.Id;
		}

		protected override string GenerateTitle()
		{
			// When there is no target, displayText is null and the format still runs.
			var displayText = GetTarget()?.Title;
			var actionTypeName = MyActionType.GetDisplayName();
			var mapName = MapTitle;

			return string.Format( Resources.HighlightOnMapActionDetailViewModell_GenerateTitle_Format, displayText, actionTypeName, mapName );
		}
	}
}
