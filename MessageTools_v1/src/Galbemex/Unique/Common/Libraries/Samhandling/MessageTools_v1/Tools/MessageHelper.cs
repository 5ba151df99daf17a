/*
 * Builds coded-value objects from a code and its display text. GetAtcCV also sets the code system
 * to the full OID that MessageCode.GetFullOID returns for "9077". GetAtcCS fills only the code and
 * the text.
 */
using Common = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Exceptions = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Kith = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith;
using XmlSerializer = System.Xml.Serialization.XmlSerializer;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools {
   class MessageHelper {
      public static Kith.XmlClasses.CV GetAtcCV(string code, string text) {
         var cv = new Kith.XmlClasses.CV();
         cv.__V = code;
         cv.__DN = text; 
         cv.__S = Messages.MessageCodes.MessageCode.GetFullOID("9077");
         return cv;
      }

      public static Kith.XmlClasses.CS GetAtcCS(string code, string text) {
         var cs = new Kith.XmlClasses.CS();
         cs.__V = code;
         cs.__DN = text;
         return cs;
      }      
   }
}
