/*
 * A typed wrapper over ArrayList for KodeverkType items. Add returns the item it stored, so the
 * parameterless Add hands back a new item that is already appended, ready for the caller to fill
 * in.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses {
	using System;
	
	
	/// <remarks/>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.SerializableAttribute()]
	public class KodeverkTypeCollection : System.Collections.ArrayList {
		
		public KodeverkType Add(KodeverkType obj) {
			base.Add(obj);
			return obj;
		}
		
		public KodeverkType Add() {
			return this.Add(new KodeverkType());
		}
		
		public void Insert(int index, KodeverkType obj) {
			base.Insert(index, obj);
		}
		
		public void Remove(KodeverkType obj) {
			base.Remove(obj);
		}
		
		public KodeverkType this[int index] {
			get {
				// The cast throws InvalidCastException if some other type was stored through the
				// untyped ArrayList methods.
				return ((KodeverkType)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
}
