/*
 * Supplies the fixed English texts the data layer shows: audit group and field names, object kind
 * names, table captions and plurals, and connection and selection messages. Each is a get-only
 * static property that returns a literal, so every read gives the same text and none depends on
 * the current culture.
 */
namespace Csc.Data.Properties
{
    /// <summary>
    /// The texts of the data layer: object type names, plurals for table captions and connection messages.
    /// </summary>
    public static class Resources
    {
        public static string AccessControlItem => "Access control item";

        /// <summary>
        /// Names of the audit event groups, one for each group named in the property.
        /// </summary>
        public static string AuditEventGroups_Configuration => "Configuration";

        public static string AuditEventGroups_ServerSecurity => "Server security";

        public static string AuditEventGroups_ServerStatus => "Server status";

        public static string AuditEventGroups_Sessions => "Sessions";

        public static string AuditEventGroups_Users => "Users";

        /// <summary>
        /// Captions for the fields of an audit record, one for each field type named after the
        /// underscore.
        /// </summary>
        public static string AuditRecordFieldType_ObjectId => "Object";

        public static string AuditRecordFieldType_ObjectTitle => "Title";

        public static string AuditRecordFieldType_ObjectType => "Object type";

        public static string AuditRecordFieldType_ProblemText => "Problem";

        /// <summary>
        /// Shown in place of audit records when the server has no external audit database to read
        /// them from.
        /// </summary>
        public static string AuditRecords_NoExternalDatabase => "The server has no external audit database.";

        public static string Column_Type => "Type";

        public static string CscConnection_Connection_failed => "Connection to the server failed.";

        /// <summary>
        /// Display names of server object kinds; the part between the prefix and "Name" is the kind
        /// each one names.
        /// </summary>
        public static string CSObjectTypes_ClientUnit_WebPage_Name => "Web page";

        public static string CSObjectTypes_ControlPanel_Name => "Control panel";

        public static string CSObjectTypes_DataChannel_Name => "Data channel";

        public static string CSObjectTypes_Device_Name => "Device";

        public static string CSObjectTypes_DeviceChannel_Name => "Channel";

        public static string CSObjectTypes_Door_Name => "Door";

        public static string CSObjectTypes_Indicator_Name => "Indicator";

        public static string CSObjectTypes_Layout_Name => "Layout";

        public static string CSObjectTypes_Map_Name => "Map";

        public static string CSObjectTypes_Server_Name => "Server";

        public static string CSObjectTypes_User_Name => "User";

        public static string CSObjectTypes_UserButton_Name => "User button";

        public static string CSObjectTypes_Zone_Name => "Zone";

        public static string IdColumn_Caption => "ID";

        /// <summary>
        /// Plural captions, used as headings for tables of these objects.
        /// </summary>
        public static string Plurals_AuthNotifications => "Authentication notifications";

        public static string Plurals_AuthProviders => "Authentication providers";

        public static string Plurals_ControlPanel_items => "Control panel items";

        public static string Plurals_Folders => "Folders";

        public static string Plurals_Outputs => "Outputs";

        public static string Plurals_Partitions => "Partitions";

        public static string Plurals_UserCalendars => "User calendars";

        public static string Plurals_Zones => "Zones";

        public static string Select_1_ControlPanel_item => "Select a control panel item";

        /// <summary>
        /// Name of the default server storage entry.
        /// </summary>
        public static string ServerStorage_Default => "Default";

        public static string TableColumn_Name => "Name";
    }
}
