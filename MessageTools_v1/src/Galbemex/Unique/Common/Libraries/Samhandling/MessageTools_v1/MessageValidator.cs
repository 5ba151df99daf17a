/*
 * Checks an incoming message before it is handled and signals failure by throwing. Partial
 * messages are rejected outright, messages that are not Kith messages pass unchecked, and AppRec
 * handlers and Fenrerel handlers skip every check. For other Kith messages the patient identity is
 * checked first (unless the caller accepts invalid numbers), then the sender, then the receiver.
 * Each failure throws FatalAndNegativeAppRecException with a code string: "E36" for patient
 * identity, "T99" for sender or receiver. No state is kept between calls.
 */
using System;
using XmlMessages = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Common = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Exceptions = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Tools = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Kith = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1 {
	public static class MessageValidator {
		/// <summary>
		/// When acceptInvalidSSN is true, only the identity check is skipped; sender and receiver
		/// are still checked.
		/// </summary>
		public static void Validate(XmlMessages.Common.Interfaces.IMessage m, bool acceptInvalidSSN) {
			if (m is XmlMessages.Common.Interfaces.IPartialMessage)
				throw new Exceptions.FatalMessageHandlingException(string.Format("Cannot validate a partial message. Tried to validate message of type ({0}).",
				                                                                 m.MessageType));

			// The partial-message test runs before this one, so a partial message throws whatever
			// its type.
			if (!(m is Messages.Kith.Interfaces.IKithMessage))
				return;

			// AppRec handlers and Fenrerel handlers are exempt from every check below, including
			// the identity number.
			if (m is Messages.AppRec.Interfaces.IAppRecHandler)
				return;
			
			// This cast cannot fail, because messages that are not Kith messages returned above.
			Messages.Kith.Interfaces.IKithMessage kith = (Messages.Kith.Interfaces.IKithMessage) m;
			if (kith is Messages.Fenrerel.FenrerelHandler)
				return;
			if (!acceptInvalidSSN)
				CheckFodselsnummer(kith);
			CheckSender(kith);
			CheckReceiver(kith);
		}
		/// <summary>
		/// Fails only when the organisation id type, the person's last name and the organisation
		/// name are all null or empty; any one of them is enough. The address, first name and
		/// identification code are read but not checked.
		/// </summary>
		private static void CheckReceiver(XmlMessages.Kith.Interfaces.IKithMessage message) {
			String ElectronicAddress;
			String FirstName;
			String LastName;
			message.ReceiverPerson(out ElectronicAddress,out FirstName, out LastName);
			String CommunicationPartyIdType;
			String CommunicationPartyName;
			String IdentificationCode;
			message.ReceiverTopOrg(out CommunicationPartyIdType,out CommunicationPartyName, out IdentificationCode);

			if (String.IsNullOrEmpty(CommunicationPartyIdType) && String.IsNullOrEmpty(LastName) && String.IsNullOrEmpty(CommunicationPartyName)) {
				throw new Exceptions.FatalAndNegativeAppRecException(
					string.Format("Receiver information is not complete"), "T99");
			}
		}
		/// <summary>
		/// Looser than the receiver check: the organisation id type does not count, so either a
		/// last name or an organisation name is required.
		/// </summary>
		private static void CheckSender(XmlMessages.Kith.Interfaces.IKithMessage message) {
			String ElectronicAddress;
			String FirstName;
			String LastName;
			message.SenderPerson(out ElectronicAddress,out FirstName, out LastName);
			String CommunicationPartyIdType;
			String CommunicationPartyName;
			String IdentificationCode;
			message.SenderTopOrg(out CommunicationPartyIdType,out CommunicationPartyName, out IdentificationCode);

			if (String.IsNullOrEmpty(LastName) && String.IsNullOrEmpty(CommunicationPartyName)) {
				throw new Exceptions.FatalAndNegativeAppRecException(
					string.Format("Sender information is not complete"), "T99");
			}
		}
		/// <summary>
		/// The check runs only when the message reports a patient. A number that is present must
		/// pass IsFnrHnrDufDnr. With no number, both a first name and a birth date are needed: for
		/// example, an empty number with a first name but a null birth date throws "E36".
		/// </summary>
		private static void CheckFodselsnummer(XmlMessages.Kith.Interfaces.IKithMessage message) {
			string Fodselsnummer = message.Fodselsnummer;
			String FirstName;
			DateTime? BirthDate;
			bool patientExists = message.Patient(out FirstName, out BirthDate);
			if (!patientExists)
				return; //No need to validate if there is no patient

			if (!string.IsNullOrEmpty(Fodselsnummer)) {
				if (!Tools.Validator.IsFnrHnrDufDnr(Fodselsnummer))
					throw new Exceptions.FatalAndNegativeAppRecException(
						string.Format("Fodselsnummer is not valid ({0})", Fodselsnummer), "E36");
			} else {
				if (String.IsNullOrEmpty(FirstName) || BirthDate == null)
					throw new Exceptions.FatalAndNegativeAppRecException(
						string.Format("Fodselsnummer, name and birth date is missing"), "E36");
			}
		}
	}
}
