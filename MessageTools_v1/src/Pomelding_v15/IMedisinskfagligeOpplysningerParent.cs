/*
 * Exposes one MedisinskfagligeOpplysninger element through a property that can be read and
 * replaced.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IMedisinskfagligeOpplysningerParent

	public interface IMedisinskfagligeOpplysningerParent
	{
    XmlClasses.MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger { get; set; }
	}

  #endregion IMedisinskfagligeOpplysningerParent

}
