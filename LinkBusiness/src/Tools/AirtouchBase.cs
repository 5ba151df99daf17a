/*
 * Sends SMS text messages through a SOAP gateway client and turns the gateway's reply into a
 * message info record. The constructor builds a basic HTTP binding from the settings, points the
 * client at the primary gateway and opens it, so each instance holds an opened client ready for
 * SendMessage. SendMessage fills in a request and sends it. It then classifies the numeric
 * response code through ConvertResponseIntToEnum and SmsFailed and reports any failure as a
 * TryAgainException. TestConnection runs that same path on a throwaway instance.
 */
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Modules.SMS_v1.Airtouch.WSClient;
using System.ServiceModel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;
using Galbemex.Unique.Common.Modules.SMS_v1.Airtouch;
using System.Net;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Tools
{
	public class AirtouchBase
	{
		protected ULSMSProviderSettingsAirtouch Settings { get; private set; }
		protected SmsClient Client { get; private set; }

		public AirtouchBase( ULSMSProviderSettingsAirtouch settings )
		{
			Settings = settings;
			// Only PrimaryGateway is used as the endpoint, and the client is opened here, before
			// any send.
			var endpoint = new EndpointAddress( settings.PrimaryGateway );
			Client = new SmsClient( GetBinding( settings ), endpoint );
			Client.Open();
		}

		public bool RequestReceipt
		{
			get { return Settings.RequestReceipt; }
		}

		public static void TestConnection( ULSMSProviderSettingsAirtouch settings, string cellphoneNumber, string message )
		{
			// Sends a real message to the given number with no log, so the test goes through a
			// full send; failures arrive as TryAgainException.
			var hdd = new AirtouchBase( settings );
			hdd.SendMessage( cellphoneNumber, message, null );
		}

		/// <summary>
		/// Sends the message; the message id the gateway gives it is returned as the reference that
		/// its delivery notification names.
		/// </summary>
		public ULMessageInfoPSWinCom SendMessage( string cellphoneNumber, string message, ILog log )
		{
			smsTextMessage m = new smsTextMessage();
			m.username = Settings.Username;
			m.password = Settings.Password;
			// Content provider and originating address are fixed strings, not taken from the
			// settings.
			m.contentProviderName = "UniqueTest";
			m.originatingAddress = "UniqueTest";
			// The number is prefixed with 47 without checking its form, e.g. 12345678 becomes
			// 4712345678.
			m.destinationAddress = "47" + cellphoneNumber;
			m.price = 0;
			m.message = message;

			sendSmsResponse response;
			try
			{
				// Both a transport error and a response code that SmsFailed treats as failure end
				// up in the catch below; the gateway's responseMessage becomes the inner
				// exception's message.
				response = Client.sendTextMessage( m );
				if( SmsFailed( response ) )
				{
					throw new Exception( response.responseMessage );
				}
			}
			catch (Exception ex)
			{
				// Every failure, including the exception SmsFailed throws for an unlisted enum
				// value, is wrapped in a TryAgainException with the original as inner exception.
				throw new TryAgainException("Exception while sending sms message. Will try again later.", ex);
			}

			if (log != null)
				log.Info("Sent SMS message and got message id (" + response.messageId + ") from Airtouch.", null);

			// The record's Receiver holds the prefixed number, and its Reference holds the
			// gateway's messageId.
			var messageInfo = new ULMessageInfoPSWinCom(enumMessageInfoSatelliteType.DestinationPSWinCom);
			messageInfo.Message = m.message;
			messageInfo.Receiver = m.destinationAddress;
			messageInfo.RequestReceipt = Settings.RequestReceipt;
			messageInfo.Sender = m.originatingAddress;
			messageInfo.SendTime = DateTime.Now;
			messageInfo.Reference = response.messageId;
			return messageInfo;
		}

		protected static System.ServiceModel.Channels.Binding GetBinding( ULSMSProviderSettingsAirtouch settings )
		{
			// This switches off Expect: 100-continue for the whole process through
			// ServicePointManager, not just for this binding.
			ServicePointManager.Expect100Continue = false;
			BasicHttpBinding result = new BasicHttpBinding();
			result.Security.Mode = BasicHttpSecurityMode.None;
			result.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
			// All reader quotas and message sizes are set to their maximum so large replies are
			// not rejected by WCF limits.
			result.ReaderQuotas.MaxDepth = int.MaxValue;
			result.ReaderQuotas.MaxStringContentLength = int.MaxValue;
			result.ReaderQuotas.MaxArrayLength = int.MaxValue;
			result.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
			result.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
			result.MaxBufferPoolSize = 0x7fffffff;
			result.MaxBufferSize = int.MaxValue;
			result.MaxReceivedMessageSize = 0x7fffffff;

			// Timeout.
			int timeout = settings.ConnectTimeoutSeconds;
			// A zero or negative ConnectTimeoutSeconds falls back to 30 seconds; that one value is
			// used for the open, close, send and receive timeouts.
			if (timeout <= 0)
			{
				timeout = 30;
			}
			result.CloseTimeout = new TimeSpan( 0, 0, timeout );
			result.OpenTimeout = new TimeSpan( 0, 0, timeout );
			result.ReceiveTimeout = new TimeSpan( 0, 0, timeout );
			result.SendTimeout = new TimeSpan( 0, 0, timeout );

			result.UseDefaultWebProxy = false;
			result.BypassProxyOnLocal = false;

			return result;
		}
 
		public static bool SmsFailed( sendSmsResponse response )
		{
			var code = ConvertResponseIntToEnum( response.responseCode );
			switch( code )
			{
				// UNKNOWN counts as success, and ConvertResponseIntToEnum returns it for any code
				// outside 0 to 17, so e.g. code 42 is not treated as a failure.
				case SMSSendResponseCodes.UNKNOWN:
				case SMSSendResponseCodes.SUCCESS:
				case SMSSendResponseCodes.SUCCESS_PARK:
				case SMSSendResponseCodes.SUCCESS_PENDING:
				case SMSSendResponseCodes.SUCCESS_BUFFERED:
					return false;
				case SMSSendResponseCodes.NO_RESPONSE:
				case SMSSendResponseCodes.INVALID_FORMAT:
				case SMSSendResponseCodes.ORIG_ADDR_TON_NOT_ALLOWED:
				case SMSSendResponseCodes.ORIG_ADDR_TON_NPI_NOT_ALLOWED:
				case SMSSendResponseCodes.ADDR_UNREACHABLE:
				case SMSSendResponseCodes.ADDR_IN_BLACKLIST:
				case SMSSendResponseCodes.ADDR_TEMP_OUTAGE_NO_RETRY:
				case SMSSendResponseCodes.ADDR_TEMP_OUTAGE_RETRY:
				case SMSSendResponseCodes.CONTENT_FILTERED:
				case SMSSendResponseCodes.USER_OVERLOAD:
				case SMSSendResponseCodes.NETWORK_ERROR:
				case SMSSendResponseCodes.INVALID_ADDRESS_FORMAT:
				case SMSSendResponseCodes.INTERNAL_ERROR:
				case SMSSendResponseCodes.INVALID_CP_USER_COMBINATION:
					return true;
				default:
					throw new Exception( "Unknown return code." );
			}
		}

		/// <summary>
		/// Maps the gateway's numeric code to the enum, one case per code from 0 to 17.
		/// </summary>
		public static SMSSendResponseCodes ConvertResponseIntToEnum( int codeValue )
		{
			switch( codeValue )
			{
				case 0:
					return SMSSendResponseCodes.SUCCESS;
				case 1:
					return SMSSendResponseCodes.NO_RESPONSE;
				case 2:
					return SMSSendResponseCodes.INVALID_FORMAT;
				case 3:
					return SMSSendResponseCodes.ORIG_ADDR_TON_NOT_ALLOWED;
				case 4:
					return SMSSendResponseCodes.SUCCESS_PARK;
				case 5:
					return SMSSendResponseCodes.SUCCESS_PENDING;
				case 6:
					return SMSSendResponseCodes.SUCCESS_BUFFERED;
				case 7:
					return SMSSendResponseCodes.ORIG_ADDR_TON_NPI_NOT_ALLOWED;
				case 8:
					return SMSSendResponseCodes.ADDR_UNREACHABLE;
				case 9:
					return SMSSendResponseCodes.ADDR_IN_BLACKLIST;
				case 10:
					return SMSSendResponseCodes.ADDR_TEMP_OUTAGE_NO_RETRY;
				case 11:
					return SMSSendResponseCodes.ADDR_TEMP_OUTAGE_RETRY;
				case 12:
					return SMSSendResponseCodes.CONTENT_FILTERED;
				case 13:
					return SMSSendResponseCodes.USER_OVERLOAD;
				case 14:
					return SMSSendResponseCodes.NETWORK_ERROR;
				case 15:
					return SMSSendResponseCodes.INVALID_ADDRESS_FORMAT;
				case 16:
					return SMSSendResponseCodes.INTERNAL_ERROR;
				case 17:
					return SMSSendResponseCodes.INVALID_CP_USER_COMBINATION;
			}

			return SMSSendResponseCodes.UNKNOWN;
		}
	}
}
