using System;
using System.Collections.Generic;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Webservice
{
	/// <summary>
	/// Checks the Basic authentication of a call to the Link web service against the users stored
	/// in the databases the hosts of this process serve (BusinessWebservice.cachedConnectionInfoDB).
	/// </summary>
	public class CustomUserNamePasswordValidator : UserNamePasswordValidator
	{
		public override void Validate(string userName, string password)
		{
			List<string> connectionStrings;
			lock (BusinessWebservice.lockObject)
			{
				connectionStrings = BusinessWebservice.cachedConnectionInfoDB.Values.Distinct().ToList();
			}

			foreach (string connectionString in connectionStrings)
			{
				using (BusinessLayer backend = new BusinessLayer(connectionString))
				{
					DataUser dataUser;
					if (Authenticate(backend, userName, password, out dataUser))
					{
						return;
					}
				}
			}
			throw new SecurityTokenException("Unknown user name or wrong password");
		}

		/// <summary>
		/// True for a user of the admin GUI (table [user]) with its password, stored plain or
		/// MD5-crypted ("$1$..."), as the GUI's login checks it; else for an external client or
		/// integration login (getDatabaseUser), which comes back as its DataUser.
		/// </summary>
		public static bool Authenticate(BusinessLayer backend, string userName, string password, out DataUser dataUser)
		{
			dataUser = null;
			User user = backend.GetUsers().FirstOrDefault(u => u.Username == userName);
			if (user != null)
			{
				if (user.Password != null && user.Password.StartsWith("$1$"))
				{
					return MD5Crypt.validate(password, user.Password);
				}
				return user.Password == password;
			}

			try
			{
				dataUser = backend.getDatabaseUser(userName, password);
			}
			catch (Exception)
			{
				// A known login with another password.
				return false;
			}
			return dataUser != null;
		}

		/// <summary>
		/// The user name and password of the Basic authentication header of the call, if it has one.
		/// </summary>
		public static bool GetBasicCredentials(OperationContext context, out string userName, out string password)
		{
			userName = password = null;
			object property;
			if (!context.IncomingMessageProperties.TryGetValue(HttpRequestMessageProperty.Name, out property))
			{
				return false;
			}

			string authorization = ((HttpRequestMessageProperty)property).Headers[HttpRequestHeader.Authorization];
			if (authorization == null || !authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}

			string credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim()));
			int colon = credentials.IndexOf(':');
			if (colon < 0)
			{
				return false;
			}
			userName = credentials.Substring(0, colon);
			password = credentials.Substring(colon + 1);
			return true;
		}
	}
}
