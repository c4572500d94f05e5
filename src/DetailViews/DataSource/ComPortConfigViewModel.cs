/*
 * View model for serial port settings, bound to ComPortConfigView. The constructor fills fixed
 * lists for baud rate, parity, stop bits and data bits. It adds rules that accept a value only if
 * it is a key in its list, then picks each list's first entry as the default. Assigning a new
 * ServerId clears the port choice and starts an async fetch of that server's port names, which
 * refills ComPortList. GetConfig and SetConfig copy the five settings to and from
 * DataSourceComPortConfig.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using System.ComponentModel;

using CentralServer;

using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Utililities;


namespace Garvanex.Shell.Views.DetailViews.DataSource
{
	[View(typeof(ComPortConfigView))]
	public class ComPortConfigViewModel : ChangeableViewModel
	{
        #region @@ Members @@
        private int _serverId;
        /// <summary>
        /// Source of the fetch now running. A newer fetch cancels it, and each fetch clears this
        /// field on exit only if it still holds that fetch's own source.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

		[TrackChanges]
		public int Parity
		{
			get
			{
				return _parity;
			}
			set
			{
				this.SetProperty2(ref _parity, value, nameof(Parity));
			}
		}
		private int _parity;
		[TrackChanges]
		public int StopBits
		{
			get
			{
				return _stopBits;
			}
			set
			{
				this.SetProperty2(ref _stopBits, value, nameof(StopBits));
			}
		}
		private int _stopBits;
		[TrackChanges]
		public int DataBits
		{
			get
			{
				return _dataBits;
			}
			set
			{
				this.SetProperty2(ref _dataBits, value, nameof(DataBits));
			}
		}
		private int _dataBits;
		[TrackChanges]
		public string ComPort
		{
			get
			{
				return _comPort;
			}
			set
			{
				this.SetProperty2(ref _comPort, value, nameof(ComPort));
			}
		}
		private string _comPort;

		#endregion @@ Members @@

		#region @@ Constructors @@
		public ComPortConfigViewModel()
		{
			BaudRateList = new BindingList<ILookupEntry>
			{
				new LookupEntry<int>(110, 110.ToString()),
				new LookupEntry<int>(300, 300.ToString()),
				new LookupEntry<int>(600, 600.ToString()),
				new LookupEntry<int>(1200, 1200.ToString()),
				new LookupEntry<int>(2400, 2400.ToString()),
				new LookupEntry<int>(4800, 4800.ToString()),
				new LookupEntry<int>(9600, 9600.ToString()),
				new LookupEntry<int>(14400, 14400.ToString()),
				new LookupEntry<int>(19200, 19200.ToString()),
				new LookupEntry<int>(38400, 38400.ToString()),
				new LookupEntry<int>(57600, 57600.ToString()),
				new LookupEntry<int>(115200, 115200.ToString()),
				new LookupEntry<int>(128000, 128000.ToString()),
				new LookupEntry<int>(256000, 256000.ToString())
			};

			ParityList = new BindingList<ILookupEntry>
			{
				new LookupEntry<int>(2, Resources.ComPortParity2),
				new LookupEntry<int>(3, Resources.ComPortParity3),
				new LookupEntry<int>(0, Resources.ComPortParity0),
				new LookupEntry<int>(1, Resources.ComPortParity1),
				new LookupEntry<int>(4, Resources.ComPortParity4),
			};

			StopBitsList = new BindingList<ILookupEntry>
			{
				new LookupEntry<int>(0, Resources.ComPortStopBits0),
				new LookupEntry<int>(1, Resources.ComPortStopBits1),
				new LookupEntry<int>(2, Resources.ComPortStopBits2),
			};

			DataBitsList = new BindingList<ILookupEntry>
			{
				new LookupEntry<int>(5, 5.ToString()),
				new LookupEntry<int>(6, 6.ToString()),
				new LookupEntry<int>(7, 7.ToString()),
				new LookupEntry<int>(8, 8.ToString()),
			};

			// Starts empty and is filled only by UpdateComports once a server's port list arrives.
			ComPortList = new BindingList<ILookupEntry>();

			{
				AddValidationRule(() => ComPort, () => this, x => !string.IsNullOrEmpty(x.ComPort), x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
				// While ComPortList is empty, for example before the fetch ends, every ComPort
				// value fails this rule.
				AddValidationRule(() => ComPort, () => this, x => ComPortList.Select(r => r.Key).Contains(x.ComPort), x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
				// The value is compared with each key, so 9600 passes and 9601 fails.
				AddValidationRule(() => BaudRate, () => this, x => BaudRateList.Select(r => r.Key).Contains(x.BaudRate), x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
				AddValidationRule(() => DataBits, () => this, x => DataBitsList.Select(r => r.Key).Contains(x.DataBits), x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
				AddValidationRule(() => StopBits, () => this, x => StopBitsList.Select(r => r.Key).Contains(x.StopBits), x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
				AddValidationRule(() => Parity, () => this, x => ParityList.Select(r => r.Key).Contains(x.Parity), x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
			}

			{
				// The casts expect int keys. The defaults become 110 baud, 5 data bits, stop bits
				// key 0 and parity key 2.
				BaudRate = (int)BaudRateList.First().Key;
				DataBits = (int)DataBitsList.First().Key;
				StopBits = (int)StopBitsList.First().Key;
				Parity = (int)ParityList.First().Key;
			}
		}
		#endregion @@ Constructors @@

		public int ServerId
		{
			get
			{
				return _serverId;
			}
			set
			{
				// The fetch runs only when SetField2 returns true, so assigning the current id
				// again does not fetch again.
				if (SetField2(ref _serverId, value))
					ExecuteLoadServerDataCommand();
			}
		}

		public BindingList<ILookupEntry> BaudRateList { get; }
		public BindingList<ILookupEntry> ParityList { get; }
		public BindingList<ILookupEntry> StopBitsList { get; }
		public BindingList<ILookupEntry> DataBitsList { get; }

		public BindingList<ILookupEntry> ComPortList { get; }

		[TrackChanges]
		public int BaudRate
		{
			get
			{
				return _baudRate;
			}
			set
			{
				this.SetProperty2(ref _baudRate, value, nameof(BaudRate));
			}
		}
		private int _baudRate;

		[NotifyPropertyChanged(false)]
		public bool IsDataReceived
		{
			get;
			private set;
		}

		public DataSourceComPortConfig GetConfig()
		{
			return new DataSourceComPortConfig()
			{
				BaudRate = this.BaudRate,
				ComPort = this.ComPort,
				DataBits = this.DataBits,
				Parity = this.Parity,
				StopBits = this.StopBits
			};
		}

		public void SetConfig(DataSourceComPortConfig config)
		{
			this.BaudRate = config.BaudRate;
			this.ComPort = config.ComPort;
			this.DataBits = config.DataBits;
			this.Parity = config.Parity;
			this.StopBits = config.StopBits;
			// Runs after all five values are assigned, so loaded values are not counted as user
			// edits.
			this.ResetChanges();
			UpdateState();
		}

		public void UpdateComports(IList<string> ports)
		{
			// List change events are held back while the list is cleared and refilled. When ports
			// is null, the early return still ends the using block but skips UpdateState, leaving
			// the list empty.
			using (ComPortList.SuspendListChangedEvents())
			{
				ComPortList.Clear();

				if (ports == null)
					return;

				foreach (var port in ports)
					ComPortList.Add(new LookupEntry<string>(port, port));
			}
			UpdateState();
		}

		private async void ExecuteLoadServerDataCommand()
		{
			// Clears the previous server's port and list first, so stale names never stay visible
			// while the new fetch runs.
			ComPort = null;
			UpdateComports(null);
			IsDataReceived = false;

			_cancellationTokenSource?.Cancel();
			using (var cancellationTokenSource = new CancellationTokenSource())
			{
				_cancellationTokenSource = cancellationTokenSource;

				try
				{
					var cancellationToken = cancellationTokenSource.Token;
					var result = await GetObjectDataAsync(ServerId, cancellationToken);

					// Discards a result that arrived after a newer ServerId cancelled this fetch.
					cancellationToken.ThrowIfCancellationRequested();

					IsDataReceived = true;
					UpdateComports(result);
					return;
				}
				catch (OperationCanceledException)
				{
					return;
				}
				catch (Exception)
				{
					// On any other failure the list stays empty and IsDataReceived stays false.
					return;
				}
				finally
				{
					// A newer call may already have replaced the field, so it is cleared only if
					// it still refers to this call's source.
					if (_cancellationTokenSource == cancellationTokenSource)
						_cancellationTokenSource = null;
					Update();
				}
			}
		}

		private async Task<List<string>> GetObjectDataAsync(int serverId, CancellationToken cancellationToken)
		{
			// Id 0 returns null without calling the server, so UpdateComports gets null and the
			// list stays empty.
			if (serverId == 0)
				return null;

			return await ServerHelpers.ExecuteAsync(serverId, x => x.GetComPortList(), cancellationToken);
		}
	}
}
