/*
 * Imports configuration objects into the current session from a SQLite database file or an XML
 * file that the user picks. On the database path, the public method shows a file dialog and the
 * private overload does the work. It reads configuration-database object types from the file into
 * an entity set and maps the file's server onto a destination server. It then fills a
 * MigrationContext and shows a grid dialog whose OK action runs Migrate. The XML path builds a
 * similar context and passes it to Tools.ImportConfigurationFromXml, with a temporary event
 * handler that reparents devices.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Exceptions;
using Csc.Migration;
using Csc.Migration.SourceDataProviders.Db;
using Csc.Migration.Views;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;
using CentralServer;

namespace Garvanex.Shell.Helpers
{
	/// <summary>
	/// Contains methods to start import of configuration and objects.
	/// </summary>
	public static class ImportHelpers
	{



		#region Public Methods

		#region Database import

		/// <summary>
		/// Executes import of configuration from a database file.
		/// </summary>
		/// <returns><c>true</c> - a file was selected</returns>
		public static Boolean ImportFromSqlite()
		{
			// Select file
			var fileDialog = new OpenFileDialog
			{
				Title = Resources.ConsoleApplication_StartImportConfiguration_Open_db_file,
				InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
				Filter = Resources.ConsoleApplication_StartImportConfiguration_Db_FileFilter,
				FilterIndex = 1
			};
			// Return if was cancelled
			if (fileDialog.ShowDialog() != DialogResult.OK)
				return false;

			// The method returns true whenever a file was chosen, even if the import later stops
			// with a warning or the user cancels the grid.
			ImportFromSqlite(fileDialog.FileName);
			return true;
		}

		private static void ImportFromSqlite(String filename)
		{
			var context = new MigrationContext(Globals.CurrentSession.DataReader.DeepCopyCache(DatabaseType.Configuration))
			{
				TargetFolderId = BuiltInResources.SystemFolderId
			};

			// migration from sqlite
			var dataProvider = new StandaloneConfigurationDataProvider(context);

			// load sqlite
			var request = new ObjectRequest();
			// The request lists only object types whose info marks them as configuration-database
			// objects. The same filter at the entity-set loop makes the set hold exactly the
			// requested types.
			foreach (var map in Csc.Migration.Migrations.Migration.MigrationDefinitions)
			{
				var info = map.CsObjectType.GetCsObjectInfo();
				if (!info.IsConfigDb)
					continue;
				request.Add(info.CsObjectType);
			}

			ObjectResult objects;
			try
			{
				objects = AdminSession.GetObjectsFromFile(filename, request);
			}
			catch (CSException ex)
			{
				// Only this error code leads to an upgrade of the file in place and one retry. A
				// failure of the upgrade or the retry, or any other CSException, shows the
				// incorrect-file warning and ends the import. Exceptions of other types are not
				// caught here.
				if (ex.ErrorCode == -2127167461)
				{
					try
					{
						// patch file
						InformationHelper.UpgradeConfigurationDB(filename, true);

						// try again
						objects = AdminSession.GetObjectsFromFile(filename, request);
					}
					catch
					{
						DialogUtils.ShowWarning(Resources.ImportHelpers_ImportFromSqlite_Incorrect_file_specified);
						return;
					}
				}
				else
				{
					DialogUtils.ShowWarning(Resources.ImportHelpers_ImportFromSqlite_Incorrect_file_specified);
					return;
				}
			}

			var entitySet = ServerDataExtensions.CreateEntitySet(DatabaseType.Configuration);
			foreach (var map in Csc.Migration.Migrations.Migration.MigrationDefinitions)
			{
				var info = map.CsObjectType.GetCsObjectInfo();
				if (!info.IsConfigDb)
					continue;

				var dictionary = entitySet[info.Type];
				dictionary.Update(info.CsObjectType, objects);
			}

			// define destination
			var serverMap = entitySet.GetEntityMap<Server>();
			// The file may describe at most one server, because only one entry is added to
			// TargetServerMap below.
			if (serverMap.Count > 1)
			{
				DialogUtils.ShowWarning(Resources.ImportHelpers_ImportFromSqlite_TooManyServersMessage);
				return;
			}
			Server targetServer = serverMap.Values.SingleOrDefault();
			IResource destinationServer = null;
			var nonFailoverServers = Globals.CurrentSession.DataReader.GetData<Server>(DatabaseType.Configuration).Count(x => !x.Value.IsFailoverNode());
			// If the live configuration has exactly one non-failover server, it becomes the
			// destination without asking. Otherwise the user is asked only when the file contains
			// a server, and cancelling that choice aborts the import.
			if (nonFailoverServers == 1)
			{
				// only one server - set import to this server
				destinationServer = Globals.CurrentSession.DataReader.GetCache<Server>(DatabaseType.Configuration).Single(x => !x.Value.IsFailoverNode()).Value;
			}
			else if (targetServer != null && !Utils.SelectServerNoNone(ref destinationServer))
			{
				DialogUtils.ShowWarning(Resources.ImportHelpers_Import_cannot_continue);
				return;
			}

			// This maps the file's server id to the chosen server's id, or to 0 when no
			// destination was set. A file without a server adds no mapping.
			if (targetServer != null)
				context.TargetServerMap[targetServer.Id] = destinationServer?.Id ?? 0;

			// Fill reads from the data provider, so the entity set and session settings must be
			// assigned before the fill step.
			dataProvider.EntitySet = entitySet;
			context.Session = Globals.CurrentSession;
			context.IdGenerator = Globals.CurrentSession.IdGenerator;
			context.UpdateObjectsAsync = Utils.UpdateObjectsAsync;

			// fill
			context.Fill(dataProvider);
			// initialize. validate
			context.Inititalize();
			context.SelectAll();

			var items = new BindingList<MigrationObjectGridItem>();
			// Only visible migrations become grid rows, but the context still holds all of them.
			foreach (var migration in context.MigrationData.GetMigrations())
			{
				if (!migration.IsVisible)
					continue;
				items.Add(new MigrationObjectGridItem(migration));
			}
			var objectsViewModel = new MigrationObjectsViewModel(new MigrationObjectsGridViewModel(items, context))
			{
				OkDelegate = () => Migrate(context)
			};
			var dialogView = new MigrationObjectsView { ViewModel = objectsViewModel };
			DialogUtils.ShowDialogView(dialogView, new DialogOptions(true, FormStartPosition.CenterParent, wState: FormWindowState.Maximized));
		}

		/// <summary>
		/// The method asks for confirmation and shows every message from the context. It returns
		/// true only when the user answers Yes and the migration finishes. It returns false on No,
		/// or after showing an error dialog when the migration throws.
		/// </summary>
		private static async Task<Boolean> Migrate(MigrationContext context)
		{
			var message = String.Format(Migration.Properties.Resources.MigrationViewModel_ApplyChanges_Message_Format, String.Join(Environment.NewLine, context.GetMessages()));
			var result = DialogUtils.ShowMessageBox2(Migration.Properties.Resources.MigrationViewModel_ApplyChanges_Proceed_Caption,
				Migration.Properties.Resources.MigrationViewModel_ApplyChanges_Proceed_Question, message,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (result == DialogResult.Yes)
			{
				var migrateTask = context.MigrateWithBinaryDataAsync();

				try
				{
					await DialogUtils.DoWithUiProgressAsync(migrateTask, Resources.ImportHelpers_Import, Resources.ImportHelpers_Importing);
					// Awaiting the migration task again rethrows its exception, so a failed
					// migration reaches the catch blocks below.
					await migrateTask;
					return true;
				}
				catch (CscException ex)
				{
					DialogUtils.ShowError(ex.Message, Resources.Utils_UpdateObjects_Server_Error, Resources.ErrorCaption);
				}
				catch (Exception ex)
				{
					DialogUtils.ShowExceptionDialog(ex, Resources.Utils_UpdateObjects_Server_Error);
				}
			}
			return false;

		}
		#endregion Database import

		#region Xml import

		/// <summary>
		/// Executes import of configuration from an xml file.
		/// </summary>
		/// <returns><c>true</c> - a file was selected</returns>
		public static Boolean ImportFromXml()
		{
			// Select file
			var fileDialog = new OpenFileDialog
			{
				Title = Resources.ConsoleApplication_StartImportConfiguration_Open_xml_file,
				InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
				Filter = Resources.ConsoleApplication_StartImportConfiguration_XML_FileFilter,
				FilterIndex = 1
			};
			// Return if was cancelled
			if (fileDialog.ShowDialog() != DialogResult.OK)
				return false;

			var context = new MigrationContext(Globals.CurrentSession.DataReader.DeepCopyCache(DatabaseType.Configuration))
			{
				Session = Globals.CurrentSession,
				IdGenerator = Globals.CurrentSession.IdGenerator,
				UpdateObjectsAsync = Utils.UpdateObjectsAsync,
				TargetFolderId = BuiltInResources.SystemFolderId
			};

			try
			{
				// The static handler is attached only for the duration of the import, and the
				// finally block detaches it even if the import throws.
				context.InitializingResource += context_InitializingResource;
				Tools.ImportConfigurationFromXml(fileDialog.FileName, context);
			}
			finally
			{
				context.InitializingResource -= context_InitializingResource;
			}
			return true;
		}

		/// <summary>
		/// Every device raised through this event gets the session's connected server as its
		/// parent. Other resource types pass through unchanged.
		/// </summary>
		private static void context_InitializingResource(object sender, Csc.Data.ResourceEventArgs e)
		{
			if (e.Resource.Type != ResourceType.Device)
				return;
			var device = (Device)e.Resource;
			var context = (MigrationContext)sender;
			device.ParentId = context.Session.Server.Id;
		}
		#endregion Xml import

		#endregion PublicMethods
	}
}
