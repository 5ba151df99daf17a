using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	///<summary>
	///<para>PR27. Stikkord</para>
	///<para><i>Notes: </i>Kan benyttes for å knytte stikkord til POMelding. Stikkord kan være fra andre styringsdata som f.eks grupper, prosedyrer direktiver og lignende som er aktuelle ved tilfellet.</para>
	///</summary>
	[System.Serializable]public class StikkordCollection : System.Collections.ArrayList {
		/// <summary>
		/// This collection has no parameterless Add because there is no new item to create for a
		/// string. Null strings can still be stored.
		/// </summary>
		public new string this[int index]
		{
			get { return (string)base[index]; }
			set { base[index] = value; }
		}
		/// <summary>
		/// Returns the stored string unchanged, so calls can be chained.
		/// </summary>
		public string Add(string obj) {
			base.Add(obj);
			return obj;
		}
		public new void Insert(int index, string obj) {
			base.Insert(index, obj);
		}
		/// <summary>
		/// Removes the first string equal by value, since string overrides Equals.
		/// </summary>
		public new void Remove(string obj) {
			base.Remove(obj);
		}
	}
}
