/*
 * WCF error handler that logs every exception reaching it through the shared Log class.
 */
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.Transactions;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Webservice
{
	public class MyErrorHandler : IErrorHandler
	{
		/// <summary>
		/// Returning false tells WCF the error is not handled, so WCF keeps its default behaviour
		/// for the session and service instance.
		/// </summary>
		public bool HandleError(Exception error)
		{
            Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Log.Error("Exception caught in webservice", error);

			return false;
		}

		/// <summary>
		/// Empty body, so the fault message WCF prepared is left unchanged.
		/// </summary>
		public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
		{
		}
	}
}
