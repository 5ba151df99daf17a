using System;
using System.IO;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	// IBusinessLayer == the serverside, extending what the clients see with the published services.
	public interface IBusinessLayer : IBusinessServer, IGalbemexLinkService, IExternalClientWebservice, IDisposable
	{
		string ConnectionString { get; }
		TextWriter DCLog { get; set; }
		/// <summary>
		/// Lets a holder of a shared layer check for disposal before calling into it.
		/// </summary>
		bool IsDisposed { get; }
		int GetMasterMessageId(int messageId);
	}
}
