using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec
{
	public static class AppRecCommon
	{
		/// <summary>
		/// Numbering differs from AppRecStatus: Ok is 1 here and 0 there, so the two enums cannot
		/// be cast into each other.
		/// </summary>
		public enum Status
		{
			Ok = 1,
			Avvist = 2,
			FeilDelmelding = 3
		}

        /// <summary>Appquitto statuskoder.</summary>
		public enum AppRecStatus
		{
			/// <summary>Ok.</summary>
			ok = 0,

			/// <summary>Avvist.</summary>
			avvist = 1,

			/// <summary>Ok, feil i delmelding.</summary>
			ok_feil_i_delmelding = 2,

			Ok = ok,
			OK = ok,
			AppReceiptStatusOK = ok,
			Error = avvist,
			Negativ = avvist
		}

		/// <summary>
		/// Any value other than "2" or "3", including null or unknown codes, maps to Ok.
		/// </summary>
		public static Status GetStatusEnum(string str)
		{
			switch (str)
			{
				case "2" :
					return Status.Avvist;
				case "3" :
					return Status.FeilDelmelding;
				default:
					return Status.Ok;
			}
		}

		/// <summary>Creates a neutral instance of an AppRecHandler. This instance can never be used for validation or loading, only for creation.</summary>
		/// <param name="messageType">Not used.</param>
		/// <param name="messageVersion">Not used.</param>
		/// <returns>A version specific IAppRecHandler object.</returns>
		public static IAppRecHandler CreateHandler(MessageType messageType, MessageVersion messageVersion)
		{
			return new AppRecHandler();
		}

		/// <summary>Creates a one actually used for parsing, ignoring, etc.</summary>
		/// <param name="xmlMessage">The message</param>
		/// <returns>A version specific IAppRecHandler object.</returns>
		public static IAppRecHandler CreateHandler(System.IO.Stream xmlMessage, bool verifySchema)
		{
			string str_ns;


			// Reads the namespace from the stream before the handler is built, so the chosen
			// handler must be able to read the stream from its current position.
			str_ns = MessageHandler.GetMessageNamespace(xmlMessage);

			// Only this exact namespace gets AppRecHandler11; any other, including none, falls
			// back to AppRecHandler.
			if(str_ns == "http://www.kith.no/xmlstds/apprec/2012-02-15" )
			{
				return new AppRecHandler11(xmlMessage, verifySchema);
			}
			else
			{
				return new AppRecHandler(xmlMessage, verifySchema);
			}
		}
	}
}
