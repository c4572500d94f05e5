/*
 * Holds the settings for a SQLite database file. The path is checked with
 * ValidationHelpers.IsValidPath, inserted into a pooled connection string, and stored in JSON
 * under the key Database. Setters call Update only when the value actually changes.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Newtonsoft.Json;

namespace Garvanex.Shell.Views.Common.ExternalDatabases
{

    [View(typeof(SqliteConnectionView))]
    public class SqliteConnectionViewModel : DatabaseConnectionViewModel
    {
        private string _path;
        private string _username;
        private string _password;

        public SqliteConnectionViewModel()
        {
            // Path is the only field with a validation rule.
            AddValidationRule(() => Path, () => this, x => ValidationHelpers.IsValidPath(Path), x => string.Format(Resources.GenericValidation_Field_NotValidPath_ErrorFormat));
        }

        [NotifyPropertyChanged(false)]
        public string Path
        {
            get { return _path; }
            set
            {
                if (PropertyChangedNotifier.SetField(value: value, field: ref _path))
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
        public override string GetConnectionString()
        {
            // The path is inserted as-is with no quoting. A null path yields "Data Source=;".
            return string.Format("Data Source={0};Pooling=true;Min Pool Size=5;Max Pool Size=100", Path);
        }

        public override string GetDisplayConnectionInfo()
        {
            // There is no secret in this string, so it matches the real connection string.
            return $"Data Source={Path};Pooling=true;Min Pool Size=5;Max Pool Size=100";
        }

        /// <summary>
        /// Malformed JSON, or JSON that deserializes to null, sets Path to null instead of
        /// throwing.
        /// </summary>
        public override void SetData(string value)
        {
            try
            {
                var obj = JsonConvert.DeserializeObject<SqliteData>(value);
                Path = obj.Database;
            }
            catch (System.Exception)
            {
                Path = null;
            }
        }

        public override string GetData()
        {
            // A null Path is serialized as a JSON null for Database.
            var obj = new SqliteData
            {
                Database = Path
            };
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// The JSON shape used by SetData and GetData. The path is stored under the key Database.
        /// </summary>
        private class SqliteData
        {
            public string Username { get; set; }
            public string Password { get; set; }
            public string Database { get; set; }
        }
    }

}
