using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	///<summary>
	///<para>PR15. Informasjon om tidligere sykdommer</para>
	///<para><i>Notes: </i>Informasjon om sykdommer pasienten tidligere har hatt eller som det er av spesiell interesse å vite om (tidligere eller nåværende innleggelser, operasjon eller andre komplikasjoner ved sykdom, tidligere kjente sykdommer, kronisk sykdom, sykdommer i nær familie, etc.).</para>
	///</summary>
	[System.Serializable]public class InfoTidligereSykdommerCollection : System.Collections.ArrayList {
		public new InfoTidligereSykdommer this [int index] { 
			get { 
				return (InfoTidligereSykdommer) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public InfoTidligereSykdommer Add(InfoTidligereSykdommer obj) {
			base.Add(obj);
			return obj;
		}
		public InfoTidligereSykdommer Add() {
			return Add(new InfoTidligereSykdommer());
		}
		public new void Insert(int index, InfoTidligereSykdommer obj) {
			base.Insert(index, obj);
		}
		public new void Remove(InfoTidligereSykdommer obj) {
			base.Remove(obj);
		}
	}
}
