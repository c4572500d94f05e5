/*
 * Holds SQL Server connection settings, checks them with validation rules, and converts them to
 * and from a JSON string and a connection string. Each setter calls Update only when SetField
 * reports a changed value. SetData loads the properties from JSON and GetData writes them back.
 * GetConnectionString quotes risky values, and GetDisplayConnectionInfo shows the same settings
 * with the password masked.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Newtonsoft.Json;
using System;

namespace Garvanex.Shell.Views.Common.ExternalDatabases
{
    [View(typeof(SqlServerConnectionView))]
    public class SqlServerConnectionViewModel : DatabaseConnectionViewModel
    {
        private string _database;
        private string _server;
        private bool _isNew;
        private string _password;
        private int? _port;
        private string _username;
        /// <summary>
        /// When Port equals this value, the port is left out of the server part of both strings.
        /// </summary>
        private static int DefaultPort = 1433;

        public SqlServerConnectionViewModel()
        {
            // A new instance starts on the default port. Database and Username start null, so
            // their rules fail until they are filled in.
            _port = DefaultPort;
            AddValidationRule(() => Database, () => this, x => !String.IsNullOrWhiteSpace(Database), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            // A null port passes; ValidationHelpers.IsValidPort checks only a value that is set.
            AddValidationRule(() => Port, () => this, x => !Port.HasValue || ValidationHelpers.IsValidPort(Port.Value), x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
            AddValidationRule(() => Username, () => this, x => !String.IsNullOrWhiteSpace(Username), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }

        [NotifyPropertyChanged(false)]
        public string Database
        {
            get { return _database; }
            set
            {
                if (PropertyChangedNotifier.SetField(value: value, field: ref _database))
                {
                    Update();
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public string Server
        {
            get { return _server; }
            set
            {
                if (PropertyChangedNotifier.SetField(value: value, field: ref _server))
                {
                    Update();
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsNew
        {
            get { return _isNew; }
            set
            {
                if (PropertyChangedNotifier.SetField(value: value, field: ref _isNew))
                {
                    Update();
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public string Password
        {
            get { return _password; }
            set
            {
                if (PropertyChangedNotifier.SetField(value: value, field: ref _password))
                {
                    Update();
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public int? Port
        {
            get { return _port; }
            set
            {
                if (PropertyChangedNotifier.SetField(value: value, field: ref _port))
                {
                    Update();
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public string Username
        {
            get { return _username; }
            set
            {
                if (PropertyChangedNotifier.SetField(value: value, field: ref _username))
                {
                    Update();
                }
            }
        }

        public override string GetConnectionString()
        {
            // Example: Server " db01 " with Port 1500 gives "db01,1500". Port 1433, null or -1
            // gives just "db01".
            string portInfo = Port is null || Port.Value == DefaultPort || Port.Value == -1 ? null : $",{Port.Value}";
            // Escaping is applied to host and port together, after trimming.
            string server = Escape($"{Server?.Trim()}{portInfo}");
            string database = Escape(Database?.Trim());
            string username = Escape(Username?.Trim());
            string password = Escape(Password?.Trim());

            // Pooling is on, with at least 5 and at most 100 pooled connections.
            return $"Persist Security Info=False;database={database};server={server};user id={username};Password={password};Pooling=true;Min Pool Size=5;Max Pool Size=100";
        }

        public override string GetDisplayConnectionInfo()
        {
            string portInfo = Port is null || Port.Value == DefaultPort || Port.Value == -1 ? null : $",{Port.Value}";
            string server = $"{Server?.Trim()}{portInfo}";
            string database = Database?.Trim();
            string username = Username?.Trim();
            string password = Escape(Password?.Trim());

            // Values here are not quoted, and the password is always shown as eight asterisks
            // whatever its content.
            return $"Persist Security Info=False;database={database};server={server};user id={username};Password={"********"};Pooling=true;Min Pool Size=5;Max Pool Size=100";
        }

        /// <summary>
        /// Returns null for null. Text containing a single quote, a double quote or a semicolon is
        /// wrapped in double quotes, with inner double quotes doubled. Example: a;b"c becomes
        /// "a;b""c". Anything else is returned unchanged.
        /// </summary>
        private string Escape(string text)
        {
            if (text is null)
                return null;
            if (text.Contains("'") || text.Contains("\"") || text.Contains(";"))
                return $"\"{text.Replace("\"", "\"\"")}\"";
            return text;
        }

        /// <summary>
        /// Any failure, including malformed JSON or JSON that deserializes to null, clears all five
        /// properties. This also undoes any values set before the failing step. A Port missing from
        /// the JSON becomes null, not DefaultPort.
        /// </summary>
        public override void SetData(string value)
        {
            try
            {
                var sqlServerData = JsonConvert.DeserializeObject<SqlServerData>(value);
                Username = sqlServerData.Username;
                Server = sqlServerData.Host;
                Port = sqlServerData.Port;
                Database = sqlServerData.Database;
                Password = sqlServerData.Password;
            }
            catch (System.Exception)
            {
                Username = null;
                Server = null;
                Port = null;
                Database = null;
                Password = null;
            }
        }

        public override string GetData()
        {
            var sqlServerData = new SqlServerData
            {
                Username = Username,
                Host = Server,
                Port = Port,
                Database = Database,
                Password = Password
            };
            return JsonConvert.SerializeObject(sqlServerData);
        }

        /// <summary>
        /// The JSON shape read by SetData and written by GetData. Server is stored under the key
        /// Host.
        /// </summary>
        private class SqlServerData
        {
            public string Username { get; set; }
            public string Host { get; set; }
            public int? Port { get; set; }
            public string Password { get; set; }
            public string Database { get; set; }
        }
    }
}
