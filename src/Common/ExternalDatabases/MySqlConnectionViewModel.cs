/*
 * Holds MySQL connection settings for editing, validates them, and turns them into a connection
 * string, a masked display string or a JSON blob. Each property setter stores its value through
 * PropertyChangedNotifier.SetField and calls Update only when the value changed. The constructor
 * seeds the port with 3306 and registers validation rules for host, port, username and database.
 * GetConnectionString trims and escapes the text values, GetDisplayConnectionInfo trims them and
 * masks the password, and SetData and GetData round-trip the five connection fields through the
 * private MySqlData shape, leaving IsNew out.
 */
using System;
using System.Data;

using Garvanex.Shell.Properties;

using Newtonsoft.Json;

using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;


namespace Garvanex.Shell.Views.Common.ExternalDatabases
{
    [View(typeof(MySqlConnectionView))]
    public class MySqlConnectionViewModel : DatabaseConnectionViewModel
    {
        /// <summary>
        /// Used by both string builders when Port is null, and the value a new instance starts
        /// with.
        /// </summary>
        private static int DefaultPort = 3306;

        private string _database;
        private string _host;
        private bool _isNew;
        private string _password;
        private int? _port;
        private string _username;

        [NotifyPropertyChanged(false)]
        public string Database
        {
            get { return _database; }
            // Assigning the same value again makes SetField report no change, so Update is not
            // called.
            set
            {
                if (PropertyChangedNotifier.SetField(ref _database, value))
                    Update();
            }
        }

        [NotifyPropertyChanged(false)]
        public string Host
        {
            get { return _host; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _host, value))
                    Update();
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsNew
        {
            get { return _isNew; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _isNew, value))
                    Update();
            }
        }

        [NotifyPropertyChanged(false)]
        public string Password
        {
            get { return _password; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _password, value))
                    Update();
            }
        }

        [NotifyPropertyChanged(false)]
        public int? Port
        {
            get { return _port; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _port, value))
                    Update();
            }
        }

        [NotifyPropertyChanged(false)]
        public string Username
        {
            get { return _username; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _username, value))
                    Update();
            }
        }

        public MySqlConnectionViewModel()
        {
            // Writes the field directly, so construction sets 3306 without calling Update.
            _port = DefaultPort;

            // A null host is tested as an empty string rather than passed to IsValidHostName as
            // null.
            AddValidationRule(() => Host,
                              () => this,
                              x => ValidationHelpers.IsValidHostName(Host ?? ""),
                              x => string.Format(Properties.Resources.GenericValidation_Field_NotValidHost_ErrorFormat),
                              ValidationSeverity.Error);
            // An empty port passes validation because the string builders fall back to
            // DefaultPort; only a present value is checked by IsValidPort.
            AddValidationRule(() => Port,
                              () => this,
                              x => !Port.HasValue || ValidationHelpers.IsValidPort(Port.Value),
                              x => string.Format(Properties.Resources.GenericValidation_Field_NotValidPort_ErrorFormat),
                              ValidationSeverity.Error);
            // Username and Database need at least one non-whitespace character; Password has no
            // rule, so an empty password is accepted.
            AddValidationRule(() => Username,
                              () => this,
                              x => !string.IsNullOrWhiteSpace(Username),
                              x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                              ValidationSeverity.Error);
            AddValidationRule(() => Database,
                              () => this,
                              x => !string.IsNullOrWhiteSpace(Database),
                              x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                              ValidationSeverity.Error);
        }

        public override string GetConnectionString()
        {
            // Example: Port null gives "3306", Port 3307 gives "3307".
            var port = (Port ?? DefaultPort).ToString();
            // Values are trimmed before escaping, so leading or trailing spaces in a password are
            // dropped; a null field becomes an empty value once interpolated.
            var host = Escape(Host?.Trim());
            var database = Escape(Database?.Trim());
            var dbUser = Escape(Username?.Trim());
            var dbPass = Escape(Password?.Trim());

            // Persist Security Info=False and pooling with 5 to 100 connections are fixed and
            // cannot be set from the form.
            return $"Persist Security Info=False;database={database};server={host};Port={port};user id={dbUser};Password={dbPass};Pooling=true;Min Pool Size=5;Max Pool Size=100";
        }

        public override string GetDisplayConnectionInfo()
        {
            var port = (Port ?? DefaultPort).ToString();
            var host = Host?.Trim();
            var database = Database?.Trim();
            var dbUser = Username?.Trim();
            // Same layout as GetConnectionString, but values are not escaped and the password
            // always shows as eight asterisks, whatever its length or whether it is set.
            var dbPass = "********";

            return $"Persist Security Info=False;database={database};server={host};Port={port};user id={dbUser};Password={dbPass};Pooling=true;Min Pool Size=5;Max Pool Size=100";
        }

        private string Escape(string text)
        {
            // Null passes through so the caller's interpolation writes an empty value.
            if (text is null)
                return null;
            // A value containing a single quote, double quote or semicolon is wrapped in double
            // quotes with inner double quotes doubled, so a;b"c becomes "a;b""c"; other values,
            // including ones with spaces, come back unchanged.
            if (text.Contains("'") || text.Contains("\"") || text.Contains(";"))
                return $"\"{text.Replace("\"", "\"\"")}\"";
            return text;
        }

        public override void SetData(string value)
        {
            try
            {
                // For the JSON literal null, JsonConvert returns null, so reading data.Username
                // throws and control goes to the catch below.
                var data = JsonConvert.DeserializeObject<MySqlData>(value);
                Username = data.Username;
                Host = data.Host;
                // A blob without a Port key leaves Port null, so the string builders then use
                // 3306.
                Port = data.Port;
                Database = data.Database;
                Password = data.Password;
            }
            catch (Exception)
            {
                // Any failure clears all five fields instead of keeping a partial set; Port
                // becomes null rather than DefaultPort, and IsNew is left as it was.
                Username = null;
                Host = null;
                Port = null;
                Database = null;
                Password = null;
            }
        }

        public override string GetData()
        {
            // The password goes into the JSON as entered, without masking, and IsNew is not
            // written.
            return JsonConvert.SerializeObject(new MySqlData()
                                               {
                                                Username = Username,
                                                Host = Host,
                                                Port = Port,
                                                Database = Database,
                                                Password = Password,
                                               });
        }

        /// <summary>
        /// Its property names are the JSON keys, so renaming one stops SetData from reading that
        /// field in blobs written before the change.
        /// </summary>
        private class MySqlData
        {
            public string Username { get; set; }
            public string Host { get; set; }
            public int? Port { get; set; }
            public string Password { get; set; }
            public string Database { get; set; }
        }
    }
}
