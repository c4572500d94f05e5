namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The kind of text a field menu serves; each kind offers its own fields (see
    /// <see cref="FieldMenu.GetFieldMap"/>).
    /// </summary>
    public enum FieldMenuPopupType
    {
        /// <summary>Texts of a snapshot export: paths, file names and subtitles.</summary>
        Default,

        /// <summary>Texts an action sends out (topic and message of an MQTT action).</summary>
        Actions,

        /// <summary>Subject and body of the message carrying a sign-in code.</summary>
        ContactAccessPolicy,

        /// <summary>Texts of a mail or a log entry written by an action.</summary>
        FieldMap,

        /// <summary>Title and description of a bookmark made by an action.</summary>
        KeyMessage,

        /// <summary>Text of an SMS sent by an action.</summary>
        RootObject,

        /// <summary>Text passed to an external service by an action.</summary>
        ViewOrNotification
    }
}
