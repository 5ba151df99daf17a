/*
 * Typed ArrayList of SendtDokument whose Add, Insert, Remove and indexer forward to the base list.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// Type SendtDokument
	/// </summary>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class SendtDokumentCollection: System.Collections.ArrayList
	{
		public SendtDokument Add(SendtDokument obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Adds a new default SendtDokument and returns that instance for the caller to populate.
		/// </summary>
		public SendtDokument Add()
		{
			return this.Add(new SendtDokument());
		}

		public void Insert(int index, SendtDokument obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(SendtDokument obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// Hides the untyped indexer and casts on read.
		/// </summary>
		public new SendtDokument this[int index]
		{
			get
			{
				return (SendtDokument)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
