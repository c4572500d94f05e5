/*
 * Holds one camera row for the Camio cameras grid: a channel number, the identifier and name of
 * the box it belongs to, and the user name and password values that travel between the decoded
 * service configuration and the editor. One static validator is shared by every instance and
 * passes the row only while CamioBox is set. Setting CamioBox also recomputes BoxDisplayName,
 * which is the grid's box column and the validation message.
 */
using CentralServer;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation.Generic;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
   public class CamioCameraTableItem : ValidatableGridItem
   {
      private static readonly Validator<CamioCameraTableItem> CamioCameraTableItemValidator;
      private CamioBox _camioBox;

      static CamioCameraTableItem()
      {
         var validator = new Validator<CamioCameraTableItem>();

         // The rule fails whenever no box object has been matched, for example when BoxId is empty
         // or names a box that is not in the current list, and reports the error on the
         // BoxDisplayName column.
         validator.Rules.Add(new ValidationRule<CamioCameraTableItem>
            {
               ValidationFunction = x => x.CamioBox != null,
               PropertyName = ReflectionHelpers.GetPropertyPath<CamioCameraTableItem, string>(x => x.BoxDisplayName),
               MessageFunction = x => x.BoxDisplayName
            });

         CamioCameraTableItemValidator = validator;
      }

      public CamioCameraTableItem()
         : base(CamioCameraTableItemValidator)
      {
      }

      public string BoxId { get; set; }
      public string BoxDisplayName { get; private set; }
      public int? ChannelId { get; set; }
      public bool IsNew { get; set; }
      public bool IsVisible
      {
         get
         {
            return true;
         }
      }
      public string BoxName { get; set; }
      public string Username { get; set; }
      public string Password { get; set; }
      public string RawPassword { get; set; }
      public bool IsRawPasswordEncrypted { get; set; }

      public CamioBox CamioBox
      {
         get
         {
            return _camioBox;
         }
         set
         {
            _camioBox = value;
            // The fallback text uses BoxName, so BoxName has to be assigned before CamioBox; the
            // object initializer in Load keeps that order.
            BoxDisplayName = (_camioBox != null) ? _camioBox.Name : string.Format(Resources.CamioCameraTableItem_CamioBox_Unknown_box, BoxName);
         }
      }
   }
}
