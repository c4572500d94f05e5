/*
 * Grid row wrapping one CustomCommand. It exposes the command's fields as columns, showing zero or
 * false values as empty, and builds a comma-separated summary for display. IsNew marks items
 * created by the editor that have not been saved into the list yet.
 */
using System.Collections.Generic;
using static CentralServer.GsmModem;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Csc.Views.Grids;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Items
{
    public class GridItem : ValidatableGridItem
    {
        public GridItem(CustomCommand customCommand) : base((IValidator)null)
        {
            Object    = customCommand;
        }

        public string Command      { get { return Object?.Command; } }
        /// <summary>
        /// Values that are zero or negative become null so the cell shows blank. For example, 0
        /// gives null and 500 gives 500.
        /// </summary>
        public int?   AnswerTimeoutMs { get { return Object?.AnswerTimeoutMs>0 ? Object.AnswerTimeoutMs : (int?)null; } }
        public int?   PauseMs { get { return Object?.PauseMs>0 ? Object.PauseMs : (int?)null; } }
        /// <summary>
        /// False becomes null, so only critical commands show a value.
        /// </summary>
        public bool?  IsCritical   { get { return Object.IsCritical ? true : (bool?)null; } }

        public ImageType   ImageType { get; set; }

        
        public CustomCommand Object
        {
            get;
            set;
        }

        public bool IsNew { get; set; }

        public string HtmlDisplayName
        {
            get
            {
                var customCommand = Object;
                // Example: Command "AT+CSQ", PauseMs 500, AnswerTimeoutMs 0 and IsCritical true
                // gives "AT+CSQ", then "pause " with 500 formatted, then "critical", joined with
                // ", ". The zero timeout is left out.
                return customCommand == null ? null : string.Join(", ", GetParts(customCommand));
            }
        }

        private IEnumerable<string> GetParts(CustomCommand customCommand)
        {
            yield return customCommand.Command;

            if (customCommand.PauseMs>0) yield return $"pause {customCommand.PauseMs.FormatWith(Globals.Formatters.GenericFormatter, "0: ms")}";

            if (customCommand.AnswerTimeoutMs>0) yield return $"timeout {customCommand.AnswerTimeoutMs.FormatWith(Globals.Formatters.GenericFormatter, "0: ms")}";

            if (customCommand.IsCritical) yield return "critical";
        }
    }
}
