/*
 * Formats object ids, object types and resource ids found in audit record values for the shell.
 * Ids and type codes are converted to int and turned into display strings using server object
 * metadata and the current session's cache. Any exception falls back to the value's own ToString,
 * and a value that is not IConvertible gives null.
 */
using System;
using CentralServer;
using Csc.Data;
using Csc.Data.AuditRecords;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Audit
{
    public class ShellAuditFormatterHelper : FormatterHelper
    {
        protected override string FormatObjectId(object value, Type type)
        {
            var value2 = value as IConvertible;
            if (value2 == null)
                return null;

            try
            {
                // ToInt32 throws for non-numeric text or out-of-range numbers. The empty catch
                // sends these cases, and any lookup failure, to the ToString fallback below.
                int id = value2.ToInt32(null);
                CsObjectInfo info;
                // A type with no object metadata returns the raw value text. Otherwise the display
                // string is looked up in the current session's data cache.
                return !ServerModelHelpers.TryGetCsObjectInfo(type, out info) ? value.ToString() : CsObjectHelpers.GetDisplayString(id, info, Globals.CurrentSession.DataReader.Cache, false, false);
            }
            catch { }
            return value.ToString();
        }

        protected override string FormatObjectType(object value)
        {
            var value2 = value as IConvertible;
            if (value2 == null)
                return null;

            try
            {
                int id = value2.ToInt32(null);
                // The cast has no range check. For an undefined code, the enum's ToString is just
                // the number, and that number is then combined with the id by ComposeTitleWithId.
                var objType = ((CSObjectTypes)id);

                CsObjectInfo info;
                return !ServerModelHelpers.TryGetCsObjectInfo(objType, out info) ? CsObjectHelpers.ComposeTitleWithId(id, objType.ToString()) : CsObjectHelpers.ComposeTitleWithId(id, info.Name);
            }
            catch { }
            return value.ToString();
        }

        protected override string FormatResourceId(object value)
        {
            return value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
        }

        /// <summary>
        /// Shared instance; the shown class holds no state of its own.
        /// </summary>
        public static readonly ShellAuditFormatterHelper Default = new ShellAuditFormatterHelper();
    }
}
