/*
 * Typed ArrayList of SendtDokument: the parameterless Add appends a new document and returns it,
 * and the indexer casts each item back on read.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	public class SendtDokumentCollection : System.Collections.ArrayList
	{
		public SendtDokument Add(SendtDokument obj)
		{
			base.Add(obj);
			return obj;
		}

		public SendtDokument Add()
		{
			return Add(new SendtDokument());
		}

		public void Insert(int index, SendtDokument obj)
		{
			// The index may equal Count, which appends; above that or below zero, ArrayList throws
			// ArgumentOutOfRangeException.
			base.Insert(index, obj);
		}

		public void Remove(SendtDokument obj)
		{
			base.Remove(obj);
		}

		public SendtDokument this[int index]
		{
			get
			{
				return ((SendtDokument)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
