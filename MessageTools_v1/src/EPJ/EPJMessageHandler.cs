/*
 * Reads and writes EPJ component metadata on the handler's current target object by reflection,
 * looking up public fields by fixed names such as "__komponentID" and
 * "__referanseViktigTilleggsinfo". The instance methods fetch the target as IMetaInfoContainer
 * through GetTarget and pass it to the static workers. Any class reached this way must therefore
 * declare those fields under exactly those names.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ
{
    /// <summary>
    /// Base class for all EPJ message handlers.
    /// </summary>
    public abstract class EPJMessageHandler : MessageHandler
    {
        /// <summary>
        /// All five out values come from whatever object GetTarget returns at call time, so the
        /// result follows the handler's current target rather than a fixed object.
        /// </summary>
        public void GetMetaInfo(out basiskomponenttype? basiskomponenttype, out string komponenttype, out informasjonskategori? informasjonskategori, out string komponentID, out string referanseViktigTilleggsinfo)
        {
            IMetaInfoContainer metaObject = GetTarget<IMetaInfoContainer>();
            GetMetaInfo(metaObject, out basiskomponenttype, out komponenttype, out informasjonskategori, out komponentID, out referanseViktigTilleggsinfo);
        }

        public void AddMetaInfo(string komponentId, string referanseViktigTilleggsinfo)
        {
            IMetaInfoContainer metaObject = GetTarget<IMetaInfoContainer>();
            AddMetaInfo(metaObject, komponentId, referanseViktigTilleggsinfo);
        }

        /// <summary>
        /// Passes a null komponentId, which the static overload skips, so the existing component ID
        /// stays as it is and only the reference is overwritten.
        /// </summary>
        public void AddMetaInfo(string referanseViktigTilleggsinfo)
        {
            AddMetaInfo(null, referanseViktigTilleggsinfo);
        }

        protected static void AddMetaInfo(IMetaInfoContainer metaObject, string komponentId, string referanseViktigTilleggsinfo)
        {
            // A null or empty ID is never written, so a caller can update only the reference
            // without clearing the ID. The reference below is written in every case, even when it
            // is null.
            if (!string.IsNullOrEmpty(komponentId) )
            {
                // The field must exist as a public instance field on the concrete type; GetField
                // returns null otherwise, and the SetValue call then throws
                // NullReferenceException.
                metaObject.GetType().GetField("__komponentID").SetValue(metaObject, komponentId );
            }
            metaObject.GetType().GetField("__referanseViktigTilleggsinfo").SetValue(metaObject, referanseViktigTilleggsinfo);
        }
        protected static void GetMetaInfo(IMetaInfoContainer metaObject, out basiskomponenttype? basiskomponenttype, out string komponenttype, out informasjonskategori? informasjonskategori, out string komponentId, out string referanseViktigTilleggsinfo)
        {
            basiskomponenttype = null;
            informasjonskategori = null;
            // Basiskomponenttype is read only when its Specified flag is true, so an unset value
            // comes back as null instead of the enum's default member.
            if ((bool)metaObject.GetType().GetField("__basiskomponenttypeSpecified").GetValue(metaObject))
            {
                basiskomponenttype = (basiskomponenttype?)metaObject.GetType().GetField("__basiskomponenttype").GetValue(metaObject);
            }
            komponenttype = (string)metaObject.GetType().GetField("__komponenttype").GetValue(metaObject);
            // The category fields are optional on the container type. When
            // "__informasjonskategoriSpecified" is not declared, GetField gives null and the
            // category stays null, as it does for tilleggsinfoEPJKomponent, which declares no such
            // field.
            if (metaObject.GetType().GetField("__informasjonskategoriSpecified") != null)
            {
                if ((bool)metaObject.GetType().GetField("__informasjonskategoriSpecified").GetValue(metaObject))
                {
                    informasjonskategori = (informasjonskategori?)metaObject.GetType().GetField("__informasjonskategori").GetValue(metaObject);
                }
            }
            komponentId = (string)metaObject.GetType().GetField("__komponentID").GetValue(metaObject);
            referanseViktigTilleggsinfo = (string)metaObject.GetType().GetField("__referanseViktigTilleggsinfo").GetValue(metaObject);
        }
    }
}
