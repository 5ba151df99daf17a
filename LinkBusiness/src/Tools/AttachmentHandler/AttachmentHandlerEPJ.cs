/*
 * Recognizes EPJ and MFR XML messages by their root element and pulls out the references that tie
 * attachment messages to main messages. GetMessageAttachmentStatus parses the stream, picks a
 * branch by root name and records each reference as a KeyRef pair in the info's KeyValuePairs. EPJ
 * messages are walked recursively for AnnetDok elements, while MFR messages yield one reference
 * from Meldingsinfo. GetMessageIdsForAllAttachments later reads those KeyRef pairs back, resolves
 * each through the backend and picks the main message type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.XPath;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Tools.AttachmentHandler
{
    public class AttachmentHandlerEPJ : AttachmentHandlerBase, IAttachmentHandler
    {
		/// <summary>
		/// KeyRef is both the pair key for stored references and the key passed to the backend
		/// lookup, so the two uses must stay the same.
		/// </summary>
		public const string KeyRef = "MessageIdent";
		public const string KeyAttachmentType = "AttachmentType";

		protected EPJAttachmentSetting Settings { get; private set; }

		public AttachmentHandlerEPJ( EPJAttachmentSetting settings, ILog log )
			: base( log )
        {
            Settings = settings;
        }

        public MessageAttachmentInfo GetMessageAttachmentStatus( Stream messageStream, IMessageLeaf messageLeaf, out string messageType )
        {
            messageType = null;
			MessageAttachmentInfo info = new MessageAttachmentInfo();
			info.Status = enumMessageAttachmentStatus.NotRecognized;

			// A null or empty stream, an unparsable document, or a first node with no local name,
			// such as a comment, all return NotRecognized.
			if (messageStream == null || messageStream.Length == 0)
			{
				return info;
			}

			// Rewinds first, since the same stream may already have been read by the caller or an
			// earlier handler.
			messageStream.Position = 0;
			XPathDocument doc;
			try
			{
				UncloseableStreamWrapper s = new UncloseableStreamWrapper( messageStream );
				doc = new XPathDocument( s );
			}
			catch (Exception)
			{
				return info;
			}

			XPathNavigator nav = doc.CreateNavigator();
			if (!nav.MoveToFirstChild())
			{
				return info;
			}
			if (string.IsNullOrEmpty(nav.LocalName))
			{
				return info;
			}

			string tagName = nav.LocalName;
			string tagNameLower = tagName.ToLower();

			// Root element names are compared case-insensitively. EPJMELD marks an attachment
			// message (one without attachment references needs none), while NEO, MFR birth and
			// mfrBdata mark main messages.
			if (string.Compare(tagName, "epjmeld", true) == 0)
			{
				// HandleEpjMessage may lower this to NoAttachments; the AttachmentType pair is
				// added either way.
				info.Status = enumMessageAttachmentStatus.AttachmentMessage;
				HandleEpjMessage( nav, info );
				info.KeyValuePairs.Add( new KeyValuePair<string, string>( KeyAttachmentType, "EPJMELD" ) );
			}
			else if (tagNameLower.StartsWith("neo") || string.Compare(tagName, "mfrBdata", true) == 0)
			{
				// Any root starting with neo, e.g. neoMelding, lands here; HandleMfrMessage
				// throws, rather than returning NotRecognized, when Meldingsinfo or
				// referanseDenneMelding is missing.
				HandleMfrMessage( nav, info );
				messageType = "NEO";
				info.Status = enumMessageAttachmentStatus.MainMessage;
			}
			else if (string.Compare(tagName, "mfrAbort", true) == 0)
			{
				// An abort message is recognized but carries no references, so it returns before
				// anything is added.
				info.Status = enumMessageAttachmentStatus.NoAttachments;
				messageType = "MFR_ABORT-3.0";
				return info;
			}
			else if (string.Compare(tagName, "mfrFodsel", true) == 0 || string.Compare(tagName, "IK1002", true) == 0)
			{
				HandleMfrMessage( nav, info );
				messageType = "MFR_FODSEL-1.0";
				info.Status = enumMessageAttachmentStatus.MainMessage;
			}

			return info;
        }

		/// <summary>
		/// Returns true with an empty list when the info has no KeyRef pairs. Returns false as soon
		/// as any reference has no attachment in the backend, leaving attachmentIds holding only
		/// those resolved before it.
		/// </summary>
		public bool GetMessageIdsForAllAttachments( IBusinessServer backend, MessageAttachmentInfo info, out List<int> attachmentIds, out string mainMessageType )
		{
			attachmentIds = new List<int>();
			mainMessageType = null;

			List<string> attachmentStrIds = GetAttachmentIds( info );
			if (attachmentStrIds.Count == 0)
			{
				log.Info( "No attachment ids in the main message. Moving on.", null );
				return true;
			}

			foreach (string attachmentStrId in attachmentStrIds)
			{
				ULMessageId attachmentId = backend.GetAttachmentIdFromAttachmentData( KeyRef, attachmentStrId );
				if( attachmentId == null )
				{
					return false;
				}
				attachmentIds.Add( (int)attachmentId );
			}

			// Sjekk meldingstypene på alle vedleggsmeldinger vi har funnet så langt for å finne ut hva hovedmeldingstypen skal være.
			// Må se etter MFR_FODSEL-1.0, ellers benytter vi hovedmeldingstypen EPJ.
			foreach( int attachmentId in attachmentIds )
			{
				// Each attachment must carry a source attachment info satellite with Info set, or
				// this throws.
				IMessageLeaf attachment = backend.getMessageLeafById( attachmentId );
				if( attachment.SatSourceAttachmentInfo == null )
				{
					throw new Exception( string.Format( "Attachment id ({0}) does not have a source attachment info satellite." , attachmentId ) );
				}
				if( attachment.SatSourceAttachmentInfo.Info == null )
				{
					throw new Exception( string.Format( "Attachment id ({0})'s SatSourceAttachmentInfo.Info is null." , attachmentId ) );
				}
				string type = attachment.SatSourceAttachmentInfo.Info.GetValue( AttachmentHandlerEPJ.KeyAttachmentType );
				// The first attachment typed MFR_FODSEL-1.0, compared case-insensitively, decides;
				// with none, mainMessageType stays null. Within this class only EPJMELD is written
				// under KeyAttachmentType.
				if( string.Compare( type , "MFR_FODSEL-1.0" , true ) == 0 )
				{
					mainMessageType = "MFR_FODSEL-1.0";
					break;
				}
			}

			return true;
		}

		private void HandleEpjMessage( XPathNavigator nav, MessageAttachmentInfo info )
		{
			// Walk the document to find attachment ids.
			WalkMessageForAttachmentIds( nav, info );
			// Check if we found any ids and set new status accordingly.
			List<string> ids = GetAttachmentIds( info );
			if (ids.Count > 0)
			{
				string text = string.Format( "Found ({0}) attachment ids in the main message:\r\n", ids.Count );
				foreach (string id in ids)
				{
					text += string.Format( "Id ({0})\r\n", id );
				}
				log.Info( text , null );
			}
			else
			{
				log.Info( "Found no attachment ids in the main message." , null );
				info.Status = enumMessageAttachmentStatus.NoAttachments;
			}
		}

		/// <summary>
		/// Depth-first search over elements: an AnnetDok element is read and not descended into,
		/// any other element is descended into only when its first child is an element, and then
		/// the walk moves to the next sibling. Siblings are reached by recursion, so depth grows
		/// with sibling count as well as nesting.
		/// </summary>
		private static void WalkMessageForAttachmentIds( XPathNavigator nav, MessageAttachmentInfo info )
		{
			if (string.Compare( nav.LocalName, "AnnetDok", true ) == 0)
			{
				GetDokIdFromAnnetDok( nav, info );
			}
			else if (nav.MoveToFirstChild())
			{
				if (nav.NodeType == XPathNodeType.Element)
				{
					WalkMessageForAttachmentIds( nav, info );
				}
				nav.MoveToParent();
			}

			if(nav.MoveToNext())
			{
				WalkMessageForAttachmentIds( nav, info );
			}
		}

		private static void GetDokIdFromAnnetDok( XPathNavigator nav, MessageAttachmentInfo info )
		{
			string dokId = null;			// dokId is part of all AnnetDok messages.
			string reference = null;		// reference is from the older version of AnnetDok.
			string referanseId = null;		// referanseId is from the newer version of AnnetDok from ((2010-06-17))
			// Reads the direct children of AnnetDok; if several elements of one kind appear, the
			// last one wins.
			if (nav.MoveToFirstChild())
			{
				do
				{
					if (string.Compare( nav.LocalName, "dokID", true ) == 0)
					{
						dokId = nav.Value;
					}
					else if (string.Compare( nav.LocalName, "reference", true ) == 0)
					{
						if (nav.MoveToFirstChild())
						{
							do
							{
								if (string.Compare( nav.LocalName, "href", true ) == 0)
								{
									if (nav.MoveToFirstAttribute())
									{
										do
										{
											if (string.Compare( nav.LocalName, "V", true ) == 0)
											{
												reference = nav.Value;
												// An empty V stops the attribute scan and leaves
												// reference empty, so a Referanse Id or dokID is
												// used instead.
												if (string.IsNullOrEmpty( reference ))
												{
													break;
												}
												string tmp = reference.ToLower();
												// A V without the id: prefix is kept whole; with it,
												// the prefix is cut, e.g. ID:abc123 becomes abc123,
												// since the check is case-insensitive.
												if( !tmp.StartsWith( "id:" ) )
												{
													break;
												}
												reference = reference.Remove( 0 , "id:".Length );
												break;
											}
										}
										while (nav.MoveToNextAttribute());
										nav.MoveToParent();
									}
								}
							}
							while (nav.MoveToNext());
							nav.MoveToParent();
						}
					}
					else if (string.Compare( nav.LocalName, "Referanse", true ) == 0)
					{
						if (nav.MoveToFirstChild())
						{
							do
							{
								if (string.Compare( nav.LocalName, "Id", true ) == 0)
								{
									referanseId = nav.Value;
								}
							}
							while (nav.MoveToNext());
							nav.MoveToParent();
						}
					}
				}
				while (nav.MoveToNext());

				// At most one KeyRef pair per AnnetDok, chosen in the order reference,
				// referanseId, dokId.
				if (!string.IsNullOrEmpty( reference ))
				{
					info.KeyValuePairs.Add( new KeyValuePair<string, string>( KeyRef, reference ) );
				}
				else if (!string.IsNullOrEmpty( referanseId ))
				{
					info.KeyValuePairs.Add( new KeyValuePair<string, string>( KeyRef, referanseId ) );
				}
				else if (!string.IsNullOrEmpty( dokId ))
				{
					info.KeyValuePairs.Add( new KeyValuePair<string, string>( KeyRef, dokId ) );
				}
				// Leaves nav on AnnetDok so the walker's sibling step continues from there.
				nav.MoveToParent();
			}
		}

		private static void HandleMfrMessage( XPathNavigator nav, MessageAttachmentInfo info )
		{
			bool foundNode = false;
			// Only direct children of the root are searched for Meldingsinfo, then only direct
			// children of Meldingsinfo for referanseDenneMelding.
			nav.MoveToFirstChild();
			do
			{
				if (string.Compare( nav.LocalName, "Meldingsinfo", true ) == 0)
				{
					foundNode = true;
					break;
				}
			} while (nav.MoveToNext());

			if (!foundNode)
			{
				throw new Exception( string.Format( "Unable to navigate to the node (Meldingsinfo) in the MFR attachment message." ) );
			}

			foundNode = false;
			nav.MoveToFirstChild();
			do
			{
				if (string.Compare( nav.LocalName, "referanseDenneMelding", true ) == 0)
				{
					foundNode = true;
					break;
				}
			} while (nav.MoveToNext());

			if (!foundNode)
			{
				throw new Exception( string.Format( "Unable to navigate to the node (referanseDenneMelding) in the MFR attachment message." ) );
			}

			// The node's Value is all its text content, stored as the single reference of this
			// main message.
			info.KeyValuePairs.Add( new KeyValuePair<string, string>( KeyRef, nav.Value ) );
		}

		/// <summary>
		/// Keys match case-insensitively; ids keep document order, and duplicates are kept.
		/// </summary>
		private static List<string> GetAttachmentIds( MessageAttachmentInfo info )
		{
			List<string> ids = new List<string>();
			foreach (KeyValuePair<string, string> pair in info.KeyValuePairs)
			{
				if (string.Compare( pair.Key, KeyRef, true ) == 0)
				{
					ids.Add( pair.Value );
				}
			}
			return ids;
		}
    }
}
