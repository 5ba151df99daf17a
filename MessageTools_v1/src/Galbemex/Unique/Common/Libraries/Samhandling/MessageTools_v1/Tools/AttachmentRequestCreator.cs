/*
 * Lets WebRequest.Create resolve "cid:" URIs to in-memory attachment streams. The static
 * constructor builds the single instance and registers it for the "cid:" prefix, so registration
 * happens on the first use of the class, such as setting Attachments. Setting Attachments stores
 * the streams keyed by cleaned content id. Create lowercases the URI path the same way, looks the
 * key up and returns a request. Its response rewinds the stream and hands it out through
 * UncloseableStreamWrapper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Stream = System.IO.Stream;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools {
	public class AttachmentRequestCreator : IWebRequestCreate {
		private static readonly AttachmentRequestCreator _instance;
		/// <summary>
		/// Keyed by cleaned content id; replaced as a whole each time Attachments is set, and null
		/// when set to null.
		/// </summary>
		private Dictionary<string, Stream> _attachments;

		static AttachmentRequestCreator() {
			_instance = new AttachmentRequestCreator();
			WebRequest.RegisterPrefix("cid:", _instance);
		}

		public static Dictionary<string, Stream> Attachments {
			set { _instance._Attachments = value; }
		}

		/// <summary>
		/// Copies into a new dictionary instead of keeping the caller's. Two keys that clean to the
		/// same id, such as "&lt;A1&gt;" and "a1", make Add throw ArgumentException.
		/// </summary>
		private Dictionary<string, Stream> _Attachments {
			set {
				if (value == null) {
					_attachments = null;
					return;
				}
                _attachments = new Dictionary<string, Stream>();
				foreach (KeyValuePair<string, Stream> kvp in value) {
					string referencePath = CleanUpContentId(kvp.Key);
                    _attachments.Add(referencePath, kvp.Value);
				}
			}
		}

		#region IWebRequestCreate Members

		/// <summary>
		/// The lookup works because both sides are lowercased: "cid:Part1" gives scheme "cid" and
		/// path "part1", which matches the key "&lt;PART1&gt;".
		/// </summary>
		public WebRequest Create(Uri uri) {
			string proto;
			string path;
			GetReferencePath(uri, out proto, out path);
			if (proto != "cid")
				throw new Exception(string.Format("Invalid Uri prefix. Expected (cid), got ({0})", proto));
			if (!_attachments.ContainsKey(path))
				throw new Exception(string.Format("No attachment with cid ({0}) available.", path));
			return new WebRequestInternal(_attachments[path]);
		}

		#endregion

		/// <summary>
		/// Returns false, with both outputs null, for a null or empty URI; a relative URI throws
		/// instead.
		/// </summary>
		public static bool GetReferencePath(Uri uri, out string protocol, out string path) {
			if (uri == null || string.IsNullOrEmpty(uri.OriginalString)) {
				protocol = null;
				path = null;
				return false;
			}
			if (!uri.IsAbsoluteUri)
				throw new Exception(string.Format("Invalid Reference URI. Reference URIs has to be absolute ({0}).",
				                                  uri.OriginalString));
			protocol = uri.Scheme.ToLower();
			path = uri.AbsolutePath.ToLower();
			return true;
		}

		public static string CleanUpContentId(string unparsedContentId) {
			if (unparsedContentId == null)
				return "";
			string str = unparsedContentId.ToLower().Trim();
			return RemoveBrackets(str);
		}

		/// <summary>
		/// Trims whitespace, then every leading '&lt;' and trailing '&gt;', so "&lt;&lt;id&gt;&gt;"
		/// becomes "id".
		/// </summary>
		public static string RemoveBrackets(string str) {
			if (str == null)
				return null;
			str = str.Trim();
			str = str.TrimStart('<');
			str = str.TrimEnd('>');
			return str;
		}
	}

	internal class WebRequestInternal : WebRequest {
		private readonly Stream _attachment;

		public WebRequestInternal(Stream attachment) {
			_attachment = attachment;
		}

		public override WebResponse GetResponse() {
			return new WebResponseInternal(_attachment);
		}
	}

	internal class WebResponseInternal : WebResponse {
		private readonly Stream _attachment;

		public WebResponseInternal(Stream attachment) {
			_attachment = attachment;
			// Rewinds on every new response so the same attachment can be read by repeated
			// requests; this needs a seekable stream.
			_attachment.Position = 0;
		}

		/// <summary>
		/// Does nothing, so closing the response leaves the attachment stream open.
		/// </summary>
		public override void Close() {}

		public override Stream GetResponseStream() {
			return new UncloseableStreamWrapper(_attachment);
		}
	}
}
