/*
 * Keeps Comment objects in order in an ArrayList, with typed Add, Insert, Remove and indexer
 * members over the untyped base list.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class CommentCollection : System.Collections.ArrayList {
    
		public Comment Add(Comment obj) {
			base.Add(obj);
			return obj;
		}
    
		public Comment Add() {
			return Add(new Comment());
		}
    
		/// <summary>
		/// Index may be 0 to Count inclusive, where Count appends at the end; later items shift up
		/// by one.
		/// </summary>
		public void Insert(int index, Comment obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(Comment obj) {
			base.Remove(obj);
		}
    
		public Comment this[int index] {
			get {
				return (Comment) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
