/*
 * Base for exportable server objects. Read copies the database type, object type and id from a
 * server object, and Write copies the database type and id back. Subclasses supply GetObject to
 * build a typed instance, which the interface returns as ICSObject.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport
{
    public interface IServerDataObject
    {
        DatabaseType DatabaseType { get; set; }
        CSObjectTypes ObjectType { get; set; }
        int Id { get; set; }

        new  ICSObject GetObject();
    }

    public abstract class ServerDataObject<T> : DataObject, IServerDataObject where T : ICSObject
    {
        ICSObject IServerDataObject.GetObject()
        {
            return (ICSObject)GetObject();
        }

        public DatabaseType DatabaseType { get; set; }
        public CSObjectTypes ObjectType { get; set; }
        public int Id { get; set; }

        public abstract T GetObject();

        public virtual void Read(T serverObject)
        {
            DatabaseType = serverObject.DatabaseType;
            ObjectType = serverObject.ObjectType;
            Id = serverObject.Id;
        }

        /// <summary>
        /// ObjectType is not written, so an object built by GetObject keeps its own value.
        /// </summary>
        public virtual void Write(T serverObject)
        {
            serverObject.DatabaseType = DatabaseType;
            serverObject.Id = Id;
        }

    }
}
