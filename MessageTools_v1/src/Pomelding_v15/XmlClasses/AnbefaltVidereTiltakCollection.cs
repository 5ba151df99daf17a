using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	///<summary>
	///<para>TPR16. Anbefalt videre tiltak</para>
	///<para><i>Notes: </i>Anbefalt videre tiltak: uplanlagt time til klinikken, planlagt time om ikke raskere, time legevakt, observeres eget tempo.</para>
	///</summary>
	[System.Serializable]public class AnbefaltVidereTiltakCollection : System.Collections.ArrayList {
		public new AnbefaltVidereTiltak this [int index] { 
			get { 
				return (AnbefaltVidereTiltak) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public AnbefaltVidereTiltak Add(AnbefaltVidereTiltak obj) {
			base.Add(obj);
			return obj;
		}
		public AnbefaltVidereTiltak Add() {
			return Add(new AnbefaltVidereTiltak());
		}
		public new void Insert(int index, AnbefaltVidereTiltak obj) {
			base.Insert(index, obj);
		}
		public new void Remove(AnbefaltVidereTiltak obj) {
			base.Remove(obj);
		}
	}
}
