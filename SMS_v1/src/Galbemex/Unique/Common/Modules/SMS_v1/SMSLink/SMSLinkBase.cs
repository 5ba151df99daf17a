/*
 * Wraps a client for the SMSLink service: the constructor builds an HTTPS binding with Basic
 * authentication from SMSLinkSettings and prepares an Authorization header once. Each public
 * service call opens an OperationContextScope on the client channel, attaches that header, calls
 * the service and maps the reply into MessageInfoSMSLink objects. Service faults go through
 * GetCorrectException, which keeps user faults as FaultDetailException and wraps all other faults
 * in TryAgainException; SendMessage also turns timeouts and any other exception into
 * TryAgainException. TestConnection builds a one-message link document and sends it through a
 * fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using www.deriga.no.fault_detail;
using System.ServiceModel;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Galbemex.Unique.Common.Samhandling.SMSLink.Exceptions;
using System.Net;
using www.deriga.no;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.ServiceModel.Channels;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSLink
{
	public class SMSLinkBase
	{
		protected SMSLinkSettings Settings { get; private set; }
		/// <summary>
		/// One client per instance; its channel is reused by every call on this object.
		/// </summary>
		protected smslinkPortTypeClient Client { get; private set; }
		/// <summary>
		/// Built once in the constructor and attached to the outgoing message on every call, so all
		/// requests carry the same Authorization header.
		/// </summary>
		protected HttpRequestMessageProperty HttpRequestProperty { get; private set; }

		protected SMSLinkBase( SMSLinkSettings settings )
		{
			Settings = settings;

			// ServicePointManager settings are process-wide, so this and the certificate callback
			// below apply to every HTTP connection in the process, not only to this client.
			System.Net.ServicePointManager.Expect100Continue = false;

			BasicHttpBinding binding = new BasicHttpBinding();
			// Transport mode means the endpoint must use HTTPS, which matches the https URL built
			// below.
			binding.Security.Mode = BasicHttpSecurityMode.Transport;
			// Each construction assigns the callback again; because the setting is global, the
			// last assignment decides certificate checks for the whole process.
			System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback( ValidateServerCertificate );

			binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
			binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;

			/*
			 * Service feilet på xml med mer enn 160 innslag på all message->sendMessage
			 * System.ServiceModel.FaultException`1[www.deriga.no.fault_detail.FaultDetail]: System.Xml.XmlException: Nøsting for dypt. Maksimalt nivå er '32'. (11-110151-26381 - @@rowcount = 0 at 2011-09-26 10:00:30 using SSP [50002].)
			 */
			binding.ReaderQuotas.MaxDepth = int.MaxValue;
			// The remaining reader quotas are raised as well, so large or deeply nested replies
			// are not rejected while they are read.
			binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
			binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
			binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
			binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
			// Buffered BasicHttpBinding requires MaxBufferSize to equal MaxReceivedMessageSize;
			// both are int.MaxValue (2147483647) here.
			binding.MaxBufferPoolSize = 2147483647;
			binding.MaxBufferSize = int.MaxValue;
			binding.MaxReceivedMessageSize = 2147483647;

			// Endre default timeout på 60 sekunder til 30 sekunder siden eksepsjonene med < 30 sekunder ikke tar så mye tid å sjekke
			int timeout = settings.TimeoutSeconds;
			// A zero or negative setting falls back to 30 seconds; for example, TimeoutSeconds 0
			// gives 30-second open, close, send and receive timeouts.
			if( timeout <= 0 )
				timeout = 30;
			binding.CloseTimeout = new TimeSpan( 0, 0, timeout );
			binding.OpenTimeout = new TimeSpan( 0, 0, timeout );
			binding.ReceiveTimeout = new TimeSpan( 0, 0, timeout );
			binding.SendTimeout = new TimeSpan( 0, 0, timeout );

			// When a proxy is used, the default system proxy is switched off, and local addresses
			// also go through the configured proxy.
			if( Settings.UseProxy )
			{
				binding.ProxyAddress = new Uri( "http://" + Settings.ProxyHost + ":" + Settings.ProxyPort );
				binding.UseDefaultWebProxy = false;
				binding.BypassProxyOnLocal = false;
			}

			// The endpoint is only scheme, host and port, with no path.
			string url = "https://" + Settings.Host + ":" + Settings.Port;

			System.ServiceModel.EndpointAddress endpoint = new System.ServiceModel.EndpointAddress( url );

			Client = new smslinkPortTypeClient( binding, endpoint );
			Client.ClientCredentials.UserName.UserName = Settings.Username;
			Client.ClientCredentials.UserName.Password = Settings.Password;

			HttpRequestProperty = new HttpRequestMessageProperty();
			// ASCII encoding turns any non-ASCII character in the user name or password into '?'
			// before Base64 encoding.
			HttpRequestProperty.Headers[ HttpRequestHeader.Authorization ] = "Basic " + Convert.ToBase64String(
				Encoding.ASCII.GetBytes( Client.ClientCredentials.UserName.UserName + ":" + Client.ClientCredentials.UserName.Password ) );
		}

		//Right now it tests the connection by sending a SMS. It just isn't clever enough to find out if it seems to send the message.
		public static void TestConnection( SMSLinkSettings settings, string receiver, string message )
		{
			// The same Guid identifies both the link message and its single message data entry.
			Guid messageDataRemoteId = Guid.NewGuid();
			Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses.linkmessage linkMessage = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses.linkmessage( messageDataRemoteId );
			linkMessage.header = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses.Header();

			// Formatting and reparsing the current time drops fractions of a second, so the send
			// time has whole-second precision.
			Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses.IMessageData messageData = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses.IMessageData( messageDataRemoteId, "Galbemex Link", receiver, DateTime.Parse( DateTime.Now.ToString( "yyyy-MM-ddTHH:mm:ss" ) ), message );

			linkMessage.envelope.Add( messageData );
			MemoryStream s = linkMessage.Serialize();

			// Building a new instance also reassigns the process-wide settings made in the
			// constructor.
			SMSLinkBase connection = new SMSLinkBase( settings );
			ByteArrayStream stream = ByteArrayStream.ReadFromStream( s );

			// The returned message list is ignored; only an exception shows that the send did not
			// go through.
			connection.SendMessage( stream );
		}

		public UserInfo GetUserInfo()
		{
			try
			{
				// OperationContext.Current exists only inside this scope, so the header must be
				// set here, before the service call.
				using( new OperationContextScope( Client.InnerChannel ) )
				{
					OperationContext.Current.OutgoingMessageProperties[ HttpRequestMessageProperty.Name ] = HttpRequestProperty;
					return Client.getUserInfo();
				}
			}
			catch( FaultException<FaultDetail> fe )
			{
				throw GetCorrectException( fe );
			}
		}

		public List<MessageInfoSMSLink> SendMessage( Stream message )
		{
			try
			{
				using( new OperationContextScope( Client.InnerChannel ) )
				{
					OperationContext.Current.OutgoingMessageProperties[ HttpRequestMessageProperty.Name ] = HttpRequestProperty;
					byte[] b = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.StreamHelper.ReadAll( message );
					// When the helper reports a byte order mark, the mark is stripped from the
					// bytes before Base64 encoding.
					if( Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.StreamHelper.HasByteOrderMark( message ) )
					{
						b = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.StreamHelper.RemoveByteOrderMark( b );
					}
					// Each generated message in the reply becomes one MessageInfoSMSLink; a null
					// entry becomes a null item.
					generatedMessage[] response = Client.sendMessageBase64( Convert.ToBase64String( b ) );
					List<MessageInfoSMSLink> result = new List<MessageInfoSMSLink>();
					foreach( generatedMessage m in response )
					{
						result.Add( ToUL( m ) );
					}
					return result;
				}
			}
			catch( FaultException<FaultDetail> fe )
			{
				// Catch clauses are tried in order, so service faults are handled here before the
				// general clause below can wrap them.
				throw GetCorrectException( fe );
			}
			catch( TimeoutException te )
			{
				throw new Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions.TryAgainException( "Timed out while trying to send sms. Will try again later.", te );
			}
			catch( Exception ex )
			{
				// Everything else, including parse errors raised while mapping the reply, is
				// reported as retryable.
				throw new Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions.TryAgainException( "Exception while sending sms message. Will try again later.", ex );
			}
		}

		public List<MessageInfoSMSLink> GetNewReceipts()
		{
			try
			{
				using( new OperationContextScope( Client.InnerChannel ) )
				{
					OperationContext.Current.OutgoingMessageProperties[ HttpRequestMessageProperty.Name ] = HttpRequestProperty;
					// Only fault exceptions are translated here; an unknown status raised by ToUL
					// passes to the caller unchanged.
					MessageStatus[] response = Client.getNewReceipts();
					List<MessageInfoSMSLink> result = new List<MessageInfoSMSLink>();
					foreach( MessageStatus s in response )
					{
						result.Add( ToUL( s ) );
					}
					return result;
				}
			}
			catch( FaultException<FaultDetail> fe )
			{
				throw GetCorrectException( fe );
			}
		}

		public void AcceptReceipt( int smsOutgoingId )
		{
			try
			{
				using( new OperationContextScope( Client.InnerChannel ) )
				{
					OperationContext.Current.OutgoingMessageProperties[ HttpRequestMessageProperty.Name ] = HttpRequestProperty;
					// The id is cast to uint without a check; in an unchecked context, -1 would be
					// sent as 4294967295.
					Client.acceptReceipt( ( uint ) smsOutgoingId );
				}
			}
			catch( FaultException<FaultDetail> fe )
			{
				throw GetCorrectException( fe );
			}
		}

		/// <summary>
		/// Godtar kun serversertifikater som er gyldige.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="certificate"></param>
		/// <param name="chain"></param>
		/// <param name="sslPolicyErrors"></param>
		/// <returns></returns>
		public static bool ValidateServerCertificate( object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors )
		{
			// A certificate is accepted only when the SSL policy check reported no errors.
			return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
		}

		/// <summary>
		/// Returns null for a null input; the casts and parses below convert service fields to int,
		/// and a non-numeric user id makes int.Parse throw.
		/// </summary>
		private static MessageInfoSMSLink ToUL( generatedMessage p )
		{
			if( p == null )
				return null;

			return new MessageInfoSMSLink
			{
				Message = p.message,
				MessageDataRemoteId = p.messagedataRemoteId,
				MessageHeaderRemoteId = p.messageheaderRemoteId,
				Receiver = p.receiver,
				ReceiverTaxClass = ( int ) p.receivertaxclass,
				SenderPrice = p.senderprice,
				SendTime = p.sendTime,
				SMSDaemonId = Convert.ToInt32( p.smsdaemonId ),
				SMSLinkUserId = int.Parse( p.smslinkUserId ),
				SMSOutgoingId = ( int ) p.smsOutgoingId
			};
		}

		private static MessageInfoSMSLink ToUL( MessageStatus p )
		{
			if( p == null )
				return null;

			MessageInfoSMSLink result = new MessageInfoSMSLink();
			// Each known service status maps to the enumSMSStatus value of the same meaning; any
			// other value throws.
			switch( p.status )
			{
				case status.statusNoReceipt:
					result.Status = enumSMSStatus.NoReceipt;
					break;
				case status.statusUnknown:
					result.Status = enumSMSStatus.Unknown;
					break;
				case status.statusOk:
					result.Status = enumSMSStatus.Ok;
					break;
				case status.statusZeroBalance:
					result.Status = enumSMSStatus.ZeroBalance;
					break;
				case status.statusExpired:
					result.Status = enumSMSStatus.Expired;
					break;
				case status.statusReservedBarred:
					result.Status = enumSMSStatus.ReservedBarred;
					break;
				case status.statusQuarantineBarred:
					result.Status = enumSMSStatus.QuarantineBarred;
					break;
				case status.statusFailedOperator:
					result.Status = enumSMSStatus.FailedOperator;
					break;
				case status.statusFailedLocal:
					result.Status = enumSMSStatus.FailedLocal;
					break;
				default:
					throw new ArgumentOutOfRangeException( String.Format( "Unknown status value ({0}).", p.status ) );
			}
			result.StatusTime = p.time;
			result.MessageDataRemoteId = p.remoteMessageId;
			result.SMSOutgoingId = ( int ) p.smsOutgoingId;
			return result;
		}

		/// <summary>
		/// Returns the exception rather than throwing it, so callers write throw with the result; a
		/// user fault stays a FaultDetailException, anything else becomes a TryAgainException.
		/// </summary>
		private static Exception GetCorrectException( FaultException<FaultDetail> fe )
		{
			FaultDetailException fde = new FaultDetailException( fe.Detail, fe );
			if( fde.UserFault )
				return fde;
			else
				return new Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions.TryAgainException( "Error sending message to SMSLink server. Will try again later.", fde );
		}
	}
}
