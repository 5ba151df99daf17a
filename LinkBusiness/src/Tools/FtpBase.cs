/*
 * Keeps FTP adapter settings and offers a connection test that logs in with the configured
 * credentials and closes again; any failure surfaces as an exception.
 */
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Starksoft.Net.Ftp;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Tools
{
	public class FtpBase
	{
		protected ULAdapterSatelliteFtp Settings { get; private set; }

		public FtpBase( ULAdapterSatelliteFtp settings )
		{
			Settings = settings;
		}

		public void SendMessage( string recipientEmail , string ebXmlMessageId , System.IO.Stream message , ILog log )
		{
		}

		public static void TestConnection( ULadapterFtp settings )
		{
			// The using block disposes the client even when Open throws.
			using( FtpClient client = new FtpClient( settings.Server , settings.Port , settings.Security ) )
			{
				client.Open( settings.Username , settings.Password );
				client.Close();
			}
		}
	}
}
