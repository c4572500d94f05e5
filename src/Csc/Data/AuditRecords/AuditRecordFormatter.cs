/*
 * Turns an AuditRecord into display names and display texts for its details. GetFields decides
 * which details a record carries: a non-zero ObjectType or ObjectId, and a non-null ObjectTitle or
 * ProblemText. FormatNames and FormatValues each walk that same lazy sequence, so their key sets
 * always match. A null record yields two empty dictionaries. An optional IFormatterHelper turns
 * ids and types into readable names; without it the raw numbers are shown.
 */
using System.Collections.Generic;
using CentralServer;

namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// Names and shows the details of journal entries: only the details an entry carries, in
    /// the order of <see cref="AuditRecordFieldType"/>.
    /// </summary>
    public class AuditRecordFormatter
    {
        /// <summary>
        /// The formatter keeps no state, so this one shared instance can serve every caller.
        /// </summary>
        public static readonly AuditRecordFormatter Default = new AuditRecordFormatter();

        /// <summary>
        /// The display name of each detail the entry carries.
        /// </summary>
        public IDictionary<AuditRecordFieldType, string> FormatNames(AuditRecord record)
        {
            var names = new Dictionary<AuditRecordFieldType, string>();
            foreach (var field in GetFields(record))
            {
                // Example: a record with ObjectType non-zero, ObjectId 0, ObjectTitle "Door" and
                // ProblemText null yields keys ObjectType and ObjectTitle only.
                names[field] = GetName(field);
            }

            return names;
        }

        /// <summary>
        /// The text of each detail the entry carries; the helper turns ids and kinds into names.
        /// </summary>
        public IDictionary<AuditRecordFieldType, string> FormatValues(AuditRecord record, IFormatterHelper helper)
        {
            var values = new Dictionary<AuditRecordFieldType, string>();
            foreach (var field in GetFields(record))
            {
                switch (field)
                {
                    case AuditRecordFieldType.ObjectType:
                        // With a null helper the object type is shown as its number.
                        values[field] = helper != null ? helper.FormatObjectType(record.ObjectType) : record.ObjectType.ToString();
                        break;
                    case AuditRecordFieldType.ObjectId:
                        // The helper receives the id together with the object type, converted
                        // through CSObjectTypes, so it can look the id up in the right kind of
                        // object.
                        values[field] = helper != null
                            ? helper.FormatObjectId(record.ObjectId, ((CSObjectTypes)record.ObjectType).GetObjectType())
                            : record.ObjectId.ToString();
                        break;
                    case AuditRecordFieldType.ObjectTitle:
                        // The title is copied as is; GetFields has already skipped a null title,
                        // but an empty title is still included.
                        values[field] = record.ObjectTitle;
                        break;
                    case AuditRecordFieldType.ProblemText:
                        values[field] = record.ProblemText;
                        break;
                }
            }

            return values;
        }

        private static IEnumerable<AuditRecordFieldType> GetFields(AuditRecord record)
        {
            if (record == null)
            {
                yield break;
            }

            // Zero counts as absent for both numeric fields, so an id of 0 is never shown.
            if (record.ObjectType != 0)
            {
                yield return AuditRecordFieldType.ObjectType;
            }

            if (record.ObjectId != 0)
            {
                yield return AuditRecordFieldType.ObjectId;
            }

            // Only null is treated as missing; empty strings still produce an entry.
            if (record.ObjectTitle != null)
            {
                yield return AuditRecordFieldType.ObjectTitle;
            }

            if (record.ProblemText != null)
            {
                yield return AuditRecordFieldType.ProblemText;
            }
        }

        private static string GetName(AuditRecordFieldType field)
        {
            switch (field)
            {
                case AuditRecordFieldType.ObjectType:
                    return Properties.Resources.AuditRecordFieldType_ObjectType;
                case AuditRecordFieldType.ObjectId:
                    return Properties.Resources.AuditRecordFieldType_ObjectId;
                case AuditRecordFieldType.ObjectTitle:
                    return Properties.Resources.AuditRecordFieldType_ObjectTitle;
                // Every value other than the first three gets the ProblemText name. GetFields
                // yields only these four fields, so no other name is ever needed.
                default:
                    return Properties.Resources.AuditRecordFieldType_ProblemText;
            }
        }
    }
}
