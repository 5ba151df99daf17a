/*
 * XmlSerializer mapping classes for the EPJ tilleggsinfo component. tilleggsinfoEPJKomponent keeps
 * its metadata attributes and child elements in public fields named with a "__" prefix, which
 * EPJMessageHandler's reflection lookups depend on. Three ArrayList subclasses give typed Add,
 * Insert, Remove and indexer access for the repeated child elements, and epjLink maps a single
 * link element. basiskomponenttype is set through a property that also raises its Specified flag,
 * so that attribute is written only once a value has been assigned.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJTilleggsinfo.XmlClasses
{
	using System.Collections;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;
	
	/// <remarks/>
	[Serializable]
	[System.Xml.Serialization.XmlRootAttribute("tilleggsinfoEPJKomponent", IsNullable=false)]
	public class tilleggsinfoEPJKomponent : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.ConvertToTypeBase, IMetaInfoContainer
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute("basiskomponenttype", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public basiskomponenttype __basiskomponenttype;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public bool __basiskomponenttypeSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute("komponenttype", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public string __komponenttype;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute("komponentID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public string __komponentID;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute("referanseViktigTilleggsinfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public string __referanseViktigTilleggsinfo;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("tilhorerKomponent", Namespace="http://www.kith.no/xmlstds", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public string __tilhorerKomponent;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("gyldighetsperiode", Namespace="http://www.kith.no/xmlstds", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(gyldighetsperiode), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public gyldighetsperiodeCollection __gyldighetsperiodeCollection;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("epjLink", Namespace="http://www.kith.no/xmlstds", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(epjLink), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public epjLinkCollection __epjLinkCollection;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("komponentlink", Namespace="http://www.kith.no/xmlstds", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(komponentlink), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public komponentlinkCollection __komponentlinkCollection;
	
		#region Metainfo
		/// <summary>
		/// Gives a new component its fixed metadata. The handler calls this only for components it
		/// creates; deserialized components keep whatever values the XML carried.
		/// </summary>
		public void setMetaData() {
			 // Assigning through the property rather than the field is what sets
			 // __basiskomponenttypeSpecified; assigning the field directly would leave the flag
			 // false and the attribute unwritten.
			 basiskomponenttype = basiskomponenttype.Tilleggsinfo;
			 // A constant code, so every component built through setMetaData carries the same
			 // komponenttype.
			 __komponenttype = "2.16.578.1.12.4.1.6.14.50302.0";
		}
	
		/// <summary>
		/// The serializer ignores this property. The value travels only through
		/// __basiskomponenttype, and XmlSerializer's Specified convention writes that attribute
		/// only while __basiskomponenttypeSpecified is true.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public basiskomponenttype basiskomponenttype {
			get { return __basiskomponenttype; }
			// Any assignment marks the value specified, even the enum's first member; nothing in
			// this class clears the flag again.
			set { 
				__basiskomponenttype = value;
				__basiskomponenttypeSpecified = true;
			}
		}
		#endregion
	}

	/// <remarks/>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)] public class epjLinkCollection : ArrayList {
		/// <summary>
		/// Returns the same object it stored, so a caller can fill in the new element after adding
		/// it.
		/// </summary>
		public epjLink Add(epjLink obj) {
			base.Add(obj);
			return obj;
		}
		/// <summary>
		/// Creates an empty epjLink, appends it to the end of the list and returns it for the
		/// caller to fill in.
		/// </summary>
		public epjLink Add() {
			return Add(new epjLink());
		}
		/// <summary>
		/// Follows ArrayList rules: index must lie between 0 and Count inclusive, or
		/// ArgumentOutOfRangeException is thrown.
		/// </summary>
		public void Insert(int index, epjLink obj) {
			base.Insert(index, obj);  
		}
		/// <summary>
		/// Removes the first element equal to obj. epjLink does not override Equals, so this means
		/// the same instance; if none is found, nothing happens.
		/// </summary>
		public void Remove(epjLink obj) {
			base.Remove(obj);
		}
		/// <summary>
		/// Hides ArrayList's object indexer in order to cast to epjLink. An element of another type
		/// added through the base ArrayList API throws InvalidCastException here when read.
		/// </summary>
		public new epjLink this[int index] {
			get { return (epjLink) base[index]; }
			set { base[index]= value; }
		}
	}
	
	/// <remarks/>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)] public class komponentlinkCollection : ArrayList {
		/// <summary>
		/// Same typed wrapper as epjLinkCollection, here for komponentlink elements, so Add returns
		/// the stored object for further filling.
		/// </summary>
		public komponentlink Add(komponentlink obj) {
			base.Add(obj);
			return obj;
		}
		public komponentlink Add() {
			return Add(new komponentlink());
		}
		public void Insert(int index, komponentlink obj) {
			base.Insert(index, obj);  
		}
		public void Remove(komponentlink obj) {
			base.Remove(obj);
		}
		/// <summary>
		/// The cast fails with InvalidCastException if a non-komponentlink element was added
		/// through the base ArrayList API.
		/// </summary>
		public new komponentlink this[int index] {
			get { return (komponentlink) base[index]; }
			set { base[index]= value; }
		}
	}
	
	/// <remarks/>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)] public class gyldighetsperiodeCollection : ArrayList {
		/// <summary>
		/// Same typed wrapper again, here for gyldighetsperiode elements; the parameterless Add
		/// below appends a new empty period.
		/// </summary>
		public gyldighetsperiode Add(gyldighetsperiode obj) {
			base.Add(obj);
			return obj;
		}
		public gyldighetsperiode Add() {
			return Add(new gyldighetsperiode());
		}
		public void Insert(int index, gyldighetsperiode obj) {
			base.Insert(index, obj);  
		}
		public void Remove(gyldighetsperiode obj) {
			base.Remove(obj);
		}
		/// <summary>
		/// As with the other collections, reading an index outside 0 to Count-1 throws
		/// ArgumentOutOfRangeException, and a foreign element type fails the cast.
		/// </summary>
		public new gyldighetsperiode this[int index] {
			get { return (gyldighetsperiode) base[index]; }
			set { base[index]= value; }
		}
	}

	
	/// <remarks/>
	[Serializable]
	[System.Xml.Serialization.XmlRootAttribute("epjLink", Namespace="http://www.kith.no/xmlstds", IsNullable=false)]
	public class epjLink
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("linkTilKomponent", Namespace="http://www.kith.no/xmlstds", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public string __linkTilKomponent;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("linktype", Namespace="http://www.kith.no/xmlstds", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __linktype;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("linkstyrke", Namespace="http://www.kith.no/xmlstds", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __linkstyrke;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("merknad", Namespace="http://www.kith.no/xmlstds", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public string __merknad;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("linkFraKomponent", Namespace="http://www.kith.no/xmlstds", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public string __linkFraKomponent;
	}
}
