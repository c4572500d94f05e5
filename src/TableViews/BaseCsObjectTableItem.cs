/*
 * Wraps a server object as a table row, capturing once at construction whether the current session
 * records it as created or updated, and reading its type and id straight from the wrapped data
 * object.
 */
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews {
   public abstract class BaseCsObjectTableItem : DataObjectTableItem, IBaseCsObjectTableItem {
      protected BaseCsObjectTableItem( ICSObject csObject ) : base( csObject ) {
         // The flags are read only here, so a row keeps its created or updated state until it is
         // rebuilt.
         RecordState status = Globals.CurrentSession.GetObjectRecordState( csObject );
         IsCreated = status.HasFlag( RecordState.Created );
         IsUpdated = status.HasFlag( RecordState.Updated );
      }

      public CSObjectTypes ObjectType {
         get {
            return CsObject.ObjectType;
         }
      }

      public ICSObject CsObject {
         get {
            return ( ICSObject )DataObject;
         }
      }

      public bool IsCreated {
         get;
      }

      public bool IsUpdated {
         get;
      }

      public int Id {
         get {
            return CsObject.Id;
         }
      }

      public override string ToString( ) {
         return string.Format( Resources.VersionableCsObjectTableItem_ToString_Format, CsObject.ObjectType, CsObject.Id );
      }
   }
}
