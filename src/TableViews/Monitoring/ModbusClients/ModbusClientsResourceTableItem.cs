using CentralServer;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using System;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ModbusClients
{
	/// <summary>
	/// Single Modbus client table item.
	/// </summary>
	public class ModbusClientsResourceTableItem : MonitoringResourceTableItem
	{
		/// <summary>
		/// Constructor for ModbusClientsResourceTableItem.
		/// </summary>
		/// <param name="client"> client related to this table item.</param>
		/// <param name="serverId"> id of a server corresponding with client.</param>
		/// <param name="status"> status of client.</param>
		public ModbusClientsResourceTableItem(ModbusClient client, int serverId, GenericStatus status) : base(client)
		{
			ServerId = serverId;
			// Critical is the starting state; a disabled client becomes Disabled, and a status,
			// when present, overrides both.
			Status = TableItemStatus.Critical;
			if (!client.IsEnabled)
			{
				Status = TableItemStatus.Disabled;
			}
			if (status != null)
			{
				GenericStatus = status;
				// A zero or invalid server time becomes null before conversion, leaving the status
				// time empty.
				StatusTime = ConversionHelpers.FromServerToUiTime(ConversionHelpers.ConvertToNullIfInvalidOrZero(status.Time));
				(var readStatus, var readProblem) = ReadGenericStatus(status);
				Status = readStatus;
				ErrorText = readProblem?.ErrorText;
				// Without a reported problem, Error and ErrorText remain null.
				Error = (int?)readProblem?.Error;
			}
		}
		#region Properties

		/// <summary>
		/// Gets the error text.
		/// </summary>
		public string ErrorText { get; }
		
		/// <summary>
		/// Gets the id of a server.
		/// </summary>
		public int? ServerId { get; }
		
		/// <summary>
		///  Gets the error of a server.
		/// </summary>
		public int? Error { get; }

		/// <summary>
		/// Gets the time of status.
		/// </summary>
		public DateTime? StatusTime { get; }

		/// <summary>
		/// Gets the generic status.
		/// </summary>
		public GenericStatus GenericStatus { get; }

		#endregion
	}
}
