/*
 * Runs a dialog for browsing the OPC nodes of the server item identified by the given id and
 * picking one. GetChildNodes fetches the children of a node, or the top level when the item is
 * null, and appends them to one flat table with a link to their parent. OK is enabled only when
 * the current row passes the supplied validity function. OK closes the dialog with true and Cancel
 * closes it with false.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.Opc
{
	using System;

	using Csc.Data;
	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Bindings.Commands;
	using Csc.Resources;

	using CentralServer;

	public class OpcClientVariableSelectorViewModel : DialogViewModel
	{
		readonly int _id;
		CscConnection _connection;

		public OpcClientVariableSelectorViewModel(CscConnection connection, int id,
			Func<OpcTableItem, bool> getIsValidFunc)
		{
			_connection = connection;
			_id = id;
			GetIsValidFunc = getIsValidFunc;
			OpcItemTable = new OpcItemTable();
			base.RegisterSubModel((() => OpcItemTable));

			OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
			CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

			base.Caption = Properties.Resources.OpcClientVariableSelectorViewModel_OpcClientVariableSelectorViewModel_OPC_nodes;
		}

		public ICommand CancelCommand { get; private set; }
		public Func<OpcTableItem, bool> GetIsValidFunc { get; private set; }
		public ICommand OkCommand { get; private set; }
		public OpcItemTable OpcItemTable { get; private set; }

		public virtual void ExecuteOkCommand()
		{
			base.Close(true);
		}

		public async void GetChildNodes(OpcTableItem item)
		{
			// A null item asks for the top level with an empty node id.
			var nodeId = item == null ? string.Empty : item.OpcItemNode.ItemId;
			var collection = await _connection.DataManager.DoAsync(x => x.GetOpcItems(_id, nodeId),
				System.Threading.CancellationToken.None);

			foreach (var node in collection)
			{
				// Each child keeps a reference to the item it was expanded from.
				var child = new OpcTableItem(node, item);
				if (node.Flags.HasFlag(OpcItemNodeFlags.Variable))
				{
					// Properties are fetched only for variable nodes, one node at a time. Each
					// fetch is awaited before the child is added, so rows appear in the order the
					// server returned them.
					var props = await _connection.DataManager.DoAsync(x => x.GetOpcItemProperties(_id, node.ItemId),
						System.Threading.CancellationToken.None);
					child.OpcItemProperties = props;
				}

				OpcItemTable.Items.Add(child);
			}
		}

		protected virtual bool CanExecuteOkCommand()
		{
			// False when no row is current. Otherwise the function given to the constructor
			// decides.
			return OpcItemTable.Current != null && GetIsValidFunc(OpcItemTable.Current);
		}

		bool CanExecuteCancelCommand() { return true; }

		void ExecuteCancelCommand() { base.Close(false); }
	}
}
