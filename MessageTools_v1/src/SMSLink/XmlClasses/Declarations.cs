using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses
{	
	/// <summary>
	/// Unions, structures, enumerations and constants for Message Handler API
	/// in the Library
	/// </summary>
    public struct Declarations
    {
        /// <summary>
        /// XML schema version - The value of the option 'Schema Version' in the VS 2005 Settings panel GenXRT
        /// </summary>
        public const string SchemaVersion = "";
    }
}
