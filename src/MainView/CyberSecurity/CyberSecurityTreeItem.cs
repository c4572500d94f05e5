/*
 * One row of the cyber-security tree. Id and ParentId link rows into a hierarchy, and Item holds
 * the underlying security item. Selection is not stored on the row: IsSelected reads and writes
 * through the parent tree view model, keyed by the item's CyberSecurityId.
 */
using System.Collections.Generic;
using Csc.Data.CyberSecurity;
using Csc.Infrastructure.Tools;
using Csc.Data;

namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
   public class CyberSecurityTreeItem
   {
      private readonly CyberSecurityTreeViewModel _parent;

      public CyberSecurityTreeItem(CyberSecurityTreeViewModel parent)
      {
         _parent = parent;
      }

      public object Id { get; set; }

      public object ParentId { get; set; }

      public string Text { get; set; }

      public string Issues
      {
         get
         {
            // With two warnings this gives "2 " plus an image tag, in the warning color if
            // selected, otherwise the disabled color; with none it is null.
            if (ProblemCount > 0)
               return
                  $"{ProblemCount} ".AppendImageTag(ImageType.PortalPermission).Color(IsSelected ? Garvanex.Controls.UiGlobals.WarningNotificationColor : Controls.UiGlobals.DisabledTextColor);
            return null;
         }
      }

      /// <summary>
      /// A null warning list counts as zero.
      /// </summary>
      public int ProblemCount => CyberSecurityWarnings?.Count ?? 0;

      public List<CyberSecurityWarning> CyberSecurityWarnings { get; set; }

      public string Condition { get; set; }

      public bool IsSelected
      {
         // Rows without an Item always read as unselected and ignore writes.
         get => Item != null && _parent.GetIsSelected(Item.CyberSecurityId);
         set
         {
            if (Item != null) _parent.SetIsSelected(Item.CyberSecurityId, value);
         }
      }

      public CyberSecurityItem Item { get; set; }
   }
}
