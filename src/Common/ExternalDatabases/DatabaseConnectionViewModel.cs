/*
 * Base view model that keeps a raw string through SetData and GetData. Here the connection string
 * and display text are both null, and subclasses can override all four methods.
 */
using Csc.Data;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common.ExternalDatabases
{
    public class DatabaseConnectionViewModel : ValidatableViewModel
    {
        private string _data;

        public virtual void SetData(string value)
        {
            _data = value;
        }

        public virtual string GetData()
        {
            return _data;
        }

        public virtual string GetConnectionString()
        {
            return null;
        }
        public virtual string GetDisplayConnectionInfo()
        {
            return null;
        }
    }
}
