/*
 * Header element of a Cave, carrying the same metadata attributes as Cave and a list of
 * StikkordCave elements. Besides serving the serializer, it acts as a collection itself. Add, the
 * indexer, Count, Clear, both Remove overloads and GetEnumerator all go through the
 * StikkordCaveCollection property, which creates the list on first use. setMetaData fills the
 * fixed metadata and, through the enum properties, raises the Specified flags that let those
 * attributes be written.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("SakshodeCave", IsNullable=false)]
    public class SakshodeCave : IMetaInfoContainer {

		[XmlAttribute(AttributeName = "basiskomponenttype",  Namespace = "http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public basiskomponenttype __basiskomponenttype;
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __basiskomponenttypeSpecified;
        [XmlAttribute(AttributeName = "komponenttype", DataType = "string", Namespace = "http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __komponenttype;
        [XmlAttribute(AttributeName = "informasjonskategori",  Namespace = "http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public informasjonskategori __informasjonskategori;
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __informasjonskategoriSpecified;
        [XmlAttribute(AttributeName = "komponentID", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __komponentID;
        [XmlAttribute(AttributeName = "referanseViktigTilleggsinfo", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __referanseViktigTilleggsinfo;
		[XmlElement("StikkordCave", Type = typeof(StikkordCave), Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public StikkordCaveCollection __StikkordCaveCollection;

		/// <summary>
		/// Same role as Cave.setMetaData, but marks this component as basiskomponenttype
		/// EPJ_dokument with its own komponenttype string.
		/// </summary>
		public void setMetaData	() {
			this.basiskomponenttype = basiskomponenttype.EPJ_dokument;
			this.__komponenttype = "2.16.578.1.12.4.1.6.13.10028.0";
			this.informasjonskategori = informasjonskategori.Cave_allergier;
		}

		[XmlIgnore()]
		public IEnumerator StikkordCaveEnumerator
		{
			get
			{
				// Reads the raw field, not the lazy property, so unlike the other members it does
				// not create a list when none exists.
				return CollectionHelper.GetEnumerator(__StikkordCaveCollection, ref _stikkordCaveEnumerator);
			}
		}

		/// <summary>
		/// DispId -4 is the COM DISPID_NEWENUM slot, so COM clients can iterate a SakshodeCave with
		/// For Each.
		/// </summary>
		[DispId(-4)]
		public IEnumerator GetEnumerator()
		{
			return StikkordCaveCollection.GetEnumerator();
		}

		IEnumerator _stikkordCaveEnumerator;

		public StikkordCave Add(StikkordCave obj)
		{
			return StikkordCaveCollection.Add(obj);
		}

		[XmlIgnore()]
		public StikkordCave this[int index]
		{
			get
			{
				return StikkordCaveCollection[index];
			}
		}

		[XmlIgnore()]
		public int Count
		{
			get
			{
				return StikkordCaveCollection.Count;
			}
		}

		public void Clear()
		{
			StikkordCaveCollection.Clear();
		}

		public StikkordCave Remove(int index)
		{
			// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException here, before
			// anything is removed. Removal is then by value, which drops the first occurrence of
			// this same instance.
			StikkordCave obj = StikkordCaveCollection[index];
			StikkordCaveCollection.Remove(obj);
			return obj;
		}

		public void Remove(object obj)
		{
			// Binds to ArrayList.Remove(object), so an object not in the list is ignored without
			// an error.
			this.StikkordCaveCollection.Remove(obj);
		}

        /// <remarks/>
        [XmlIgnore]
        public basiskomponenttype basiskomponenttype {
            get {
                return this.__basiskomponenttype;
            }
            set {
                this.__basiskomponenttype = value;
                this.__basiskomponenttypeSpecified = true;
            }
        }
        /// <remarks/>
        [XmlIgnore()]
        public informasjonskategori informasjonskategori
        {
            get
            {
                return this.__informasjonskategori;
            }
            set
            {
                this.__informasjonskategori = value;
                this.__informasjonskategoriSpecified = true;
            }
        }
		/// <remarks/>
		[XmlIgnore()]
		public StikkordCaveCollection StikkordCaveCollection
		{
			get
			{
				// Lazy creation: any member that uses this property on a fresh instance leaves an
				// empty list behind, which writes no StikkordCave elements.
				if ((this.__StikkordCaveCollection == null))
				{
					this.__StikkordCaveCollection = new StikkordCaveCollection();
				}
				return this.__StikkordCaveCollection;
			}
			set
			{
				// Null may be assigned; the next get then replaces it with a new empty list.
				this.__StikkordCaveCollection = value;
			}
		}
    }
}
