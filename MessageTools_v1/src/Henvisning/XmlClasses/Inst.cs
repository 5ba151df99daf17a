/*
 * Maps an institution element for XmlSerializer. The public double-underscore fields carry the XML
 * data, and each field's XmlElement attribute fixes the element name, the namespace-qualified form
 * and, for the three collection fields, the item type, which is written as repeated sibling
 * elements with no wrapper. The XmlIgnore properties give plain-named access to the collections,
 * so the serializer sees each value only once, through its field. Each enumerator property creates
 * its enumerator on first read and keeps it in a private field, so every later reader shares its
 * position.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
		[Serializable()]
		[XmlRoot(ElementName="Inst", IsNullable=false)]
		public class Inst : IDeptCollectionParent, IHCPersonCollectionParent, IAdditionalIdCollectionParent
		{
			/// <summary>
			/// IsNullable=false means a null field is left out of the output rather than written as
			/// a nil element, and the same holds for every field below.
			/// </summary>
			[XmlElement(ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public string __Name;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
			public string __Id;
			[XmlElement(Type=typeof(CS), ElementName="TypeId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public CS __TypeId;
			[XmlElement(Type=typeof(AdditionalId), ElementName="AdditionalId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public AdditionalIdCollection __AdditionalIdCollection;
			[XmlElement(Type=typeof(HCPerson), ElementName="HCPerson", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public HCPersonCollection __HCPersonCollection;
			[XmlElement(Type=typeof(Dept), ElementName="Dept", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public DeptCollection __DeptCollection;
			
			[XmlIgnore] public DeptCollection DeptCollection
			{
				get { return __DeptCollection; }
				set { __DeptCollection = value; }
			}


			/// <summary>
			/// Returns null and caches nothing while the collection is null. Once the collection is
			/// set, the first read creates the enumerator, and every later read returns that same
			/// instance, already advanced by whoever used it before. Assigning DeptCollection
			/// afterwards does not clear the cached enumerator, which keeps walking the collection
			/// it was created from.
			/// </summary>
			[XmlIgnore] public IEnumerator DeptEnumerator
			{
				get 
				{
					if (__DeptCollection == null) return null;
					if (_deptEnumerator == null)
					{
						_deptEnumerator = __DeptCollection.GetEnumerator();
					}
					return _deptEnumerator;
				}
			}
			[XmlIgnore] public IEnumerator HCPersonEnumerator
			{
				get 
				{
					if (__HCPersonCollection == null) return null;
					if (_hCPersonEnumerator == null)
					{
						_hCPersonEnumerator = __HCPersonCollection.GetEnumerator();
					}
					return _hCPersonEnumerator;
				}
			}
			[XmlIgnore] public HCPersonCollection HCPersonCollection
			{
				get { return __HCPersonCollection; }
				set { __HCPersonCollection = value; }
			}


			[XmlIgnore] public AdditionalIdCollection AdditionalIdCollection
			{
				get { return __AdditionalIdCollection; }
				set { __AdditionalIdCollection = value; }
			}
			[XmlIgnore] public IEnumerator AdditionalIdEnumerator
			{
				get 
				{
					if (__AdditionalIdCollection == null) return null;
					if (_additionalIdEnumerator == null)
					{
						_additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
					}
					return _additionalIdEnumerator;
				}
			}

			#region Helpmethods for generic handling
			/// <summary>
			/// These caches are filled by the getters above, and XmlSerializer skips private
			/// fields, so they never appear in the XML.
			/// </summary>
			private IEnumerator _deptEnumerator;
			private IEnumerator _hCPersonEnumerator;
			private IEnumerator _additionalIdEnumerator;
			#endregion
		}
}
