/*
 * Keeps editable copies of a network's title, local mask and public IP in private fields,
 * validates them, and writes trimmed values back. Load copies the three values from the resource,
 * then calls ResetChanges and UpdateState so the loaded values become the unchanged baseline.
 * Setters go through SetProperty2. Save writes the fields onto whatever resource it is given,
 * which need not be the one loaded.
 */
using System;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Network
{
	public class NetworkDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		#region Private Members

		private ICSObject _resource;
		private string _title;
		private string _localMask;
		private string _publicIp;

		#endregion Private Members

		#region Constructor

		public NetworkDetailViewModel()
		{
			// Title must contain at least one non-whitespace character.
			AddValidationRule(() => Title,
			                  () => this,
			                  x => !string.IsNullOrWhiteSpace(x.Title),
			                  x => Garvanex.Shell.Properties.Resources.NetworkDetailViewModel_TitleField_Error,
			                  ValidationSeverity.Error);

			// LocalMask has two rules. This one reports blank input with its own message, and the
			// next checks the trimmed text with IsValidIpWithMask.
			AddValidationRule(() => LocalMask,
			                  () => this,
			                  x => !string.IsNullOrWhiteSpace(x.LocalMask),
			                  x => Garvanex.Shell.Properties.Resources.NetworkDetailViewModel_LocalMaskField_Empty_Error,
			                  ValidationSeverity.Error);

			AddValidationRule(() => LocalMask,
			                  () => this,
			                  x => ValidationHelpers.IsValidIpWithMask(x.LocalMask?.Trim()),
			                  x => Garvanex.Shell.Properties.Resources.NetworkDetailViewModel_LocalMaskField_Error,
			                  ValidationSeverity.Error);

			// Valid if blank OR is an IpAddress or a valid HostName.
			AddValidationRule(() => PublicIp,
			                  () => this,
			                  x => string.IsNullOrWhiteSpace(x.PublicIp) ||
			                       (ValidationHelpers.IsValidIpAddress(x.PublicIp.Trim()) || ValidationHelpers.IsValidHostName(x.PublicIp.Trim())),
			                  x => Garvanex.Shell.Properties.Resources.NetworkDetailViewModel_PublicIPField_Empty_Error,
			                  ValidationSeverity.Error);

			// Tracking is set on the backing fields, which Load writes directly before clearing
			// them with ResetChanges.
			TrackChanges(() => _title);
			TrackChanges(() => _localMask);
			TrackChanges(() => _publicIp);
		}

		#endregion Constructor

		#region Fields

		public string Title
		{
			get
			{
				return _title;
			}
			[UsedImplicitly]
			set
			{
				SetProperty2(ref _title, value, "Title");
			}
		}

		public string LocalMask
		{
			get
			{
				return _localMask;
			}
			[UsedImplicitly]
			set
			{
				SetProperty2(ref _localMask, value, "LocalMask");
			}
		}

		public string PublicIp
		{
			get
			{
				return _publicIp;
			}
			[UsedImplicitly]
			set
			{
				SetProperty2(ref _publicIp, value, "PublicIp");
			}
		}

		#endregion Fields

		#region Load/Save

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = resource;
			var network = (CentralServer.Network)_resource;

			// These assignments bypass SetProperty2. ResetChanges then treats the copied values as
			// unchanged.
			_title = network.Title;
			_localMask = network.LocalMask;
			_publicIp = network.PublicIp;

			ResetChanges();
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			var network = (CentralServer.Network)resource;

			network.Title = _title.Trim();
			network.LocalMask = _localMask.Trim();
			network.PublicIp = _publicIp?.Trim();
		}

		#endregion Load/Save
	}
}
