/*
 * Defines XML-serializable classes for Patient, Requester and ServProvider elements. Each element
 * lives in a public double-underscore field, which carries the XmlElement mapping and is what
 * XmlSerializer reads and writes. A same-named property marked XmlIgnore wraps that field for
 * code. Most object-typed properties create an empty instance on first read and store it in the
 * field, so just reading one makes that element appear when the object is serialized. String
 * properties, Address and AdditionalIdCollection do not do this and stay null until set. Patient
 * also hands out cached enumerators over its repeated AdditionalId and InfItem elements.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	/// <summary>
	/// Maps a Patient element. Coded values use the CS type and dates use the TS type from the
	/// shared namespace. Because IsNullable is false, an element whose field is null is left out of
	/// the output rather than written as nil.
	/// </summary>
	[XmlRoot(ElementName="Patient", IsNullable=false)]
	[Serializable()]
	public class Patient : IAddressParent, IAdditionalIdCollectionParent
	{
	
		/// <summary>
		/// Raw field that the serializer maps to BasisForHealthServices. EditorBrowsable Advanced
		/// keeps it out of the default editor member lists, so callers use the property below.
		/// </summary>
		[XmlElement(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="BasisForHealthServices" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __BasisForHealthServices;
    	#pragma warning restore 109					
		[XmlIgnore()]
         public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS BasisForHealthServices
        {
            // Lazy getter: on a null field it stores a new empty CS, so code can set members
            // without a null check. The element is then serialized even if nothing was filled in.
            // Setting null clears it, and the next read recreates it.
            get 
            { 
				if (__BasisForHealthServices ==null) 
				{
					__BasisForHealthServices = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				}
				return __BasisForHealthServices;}
            set { __BasisForHealthServices = value; }
        }
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Sex" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
		#pragma warning disable 109
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Sex;
		#pragma warning restore 109					
		[XmlIgnore()]
         public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Sex
        {
            get 
			{ 
				// Same lazy pattern as BasisForHealthServices, so read Sex only when the element
				// should be sent.
				if (__Sex ==null) 
				{
					__Sex = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				}
				return __Sex;
			}
            set { __Sex = value; }
        }
	
		[XmlElement(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="DateOfBirth" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DateOfBirth;
    	#pragma warning restore 109					
		[XmlIgnore()]
         public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS DateOfBirth
        {
            get 
            { 
				// Reading a date just to inspect it also creates an empty TS. To test whether a
				// date was received, compare the __DateOfBirth field with null instead.
				if (__DateOfBirth ==null) 
				{
					__DateOfBirth = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
				}
				return __DateOfBirth;}
            set { __DateOfBirth = value; }
        }
	
		[XmlElement(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="DateOfDeath" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DateOfDeath;
    	#pragma warning restore 109					
		[XmlIgnore()]
         public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS DateOfDeath
        {
            get 
            { 
				// Reading DateOfDeath on a patient without that element adds an empty DateOfDeath
				// to the next serialized output.
				if (__DateOfDeath ==null) 
				{
					__DateOfDeath = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
				}
				return __DateOfDeath;}
            set { __DateOfDeath = value; }
        }
	
		/// <summary>
		/// Plain string with no lazy creation, so Name stays null and its element is omitted until
		/// a value is set. DataType string maps it to xs:string.
		/// </summary>
		[XmlElement(ElementName="Name" , IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public string __Name;
    	#pragma warning restore 109					
        [XmlIgnore()]
        public string Name
        {
            get { return __Name; }
            set { __Name = value; }
        }
		/// <summary>
		/// The identifier strings follow the same rule as Name. An empty string, unlike null, is
		/// still written as an empty element.
		/// </summary>
		[XmlElement(ElementName="IdByServProvider" , IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public string __IdByServProvider;
    	#pragma warning restore 109					
        [XmlIgnore()]
        public string IdByServProvider
        {
            get { return __IdByServProvider; }
            set { __IdByServProvider = value; }
        }
		[XmlElement(ElementName="IdByRequester" , IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public string __IdByRequester;
    	#pragma warning restore 109					
        [XmlIgnore()]
        public string IdByRequester
        {
            get { return __IdByRequester; }
            set { __IdByRequester = value; }
        }
		[XmlElement(ElementName="OffId" , IsNullable=false , Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public string __OffId;
    	#pragma warning restore 109					
        [XmlIgnore()]
        public string OffId
        {
            get { return __OffId; }
            set { __OffId = value; }
        }
		/// <summary>
		/// Coded companion to OffId, but the two are independent fields. Reading TypeOffId alone
		/// still creates and later serializes an empty element.
		/// </summary>
		[XmlElement(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="TypeOffId" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __TypeOffId;
    	#pragma warning restore 109					
		[XmlIgnore()]
         public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS TypeOffId
        {
            get 
            { 
				if (__TypeOffId ==null) 
				{
					__TypeOffId = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				}
				return __TypeOffId;}
            set { __TypeOffId = value; }
        }
	
		[XmlElement(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Relation" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Relation;
    	#pragma warning restore 109					
		[XmlIgnore()]
         public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Relation
        {
            get 
            { 
				if (__Relation ==null) 
				{
					__Relation = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				}
				return __Relation;}
            set { __Relation = value; }
        }
	
		/// <summary>
		/// ResponsibleHcp and AdmLocation are types from this namespace but are lazily created the
		/// same way as the CS fields.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(ResponsibleHcp), ElementName="ResponsibleHcp" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
		#pragma warning disable 109
		public ResponsibleHcp __ResponsibleHcp;
    	#pragma warning restore 109					
		[XmlIgnore()]
         public ResponsibleHcp ResponsibleHcp
        {
            get 
            { 
				if (__ResponsibleHcp ==null) 
				{
					__ResponsibleHcp = new ResponsibleHcp();
				}
				return __ResponsibleHcp;}
            set { __ResponsibleHcp = value; }
        }
	
		[XmlElement(Type=typeof(AdmLocation), ElementName="AdmLocation" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public AdmLocation __AdmLocation;
    	#pragma warning restore 109					
		[XmlIgnore()]
         public AdmLocation AdmLocation
        {
            get 
            { 
				if (__AdmLocation ==null) 
				{
					__AdmLocation = new AdmLocation();
				}
				return __AdmLocation;}
            set { __AdmLocation = value; }
        }
	
		/// <summary>
		/// Because XmlElement sits on a collection field, each item is written as its own
		/// AdditionalId element directly inside Patient, with no wrapper element. On reading, the
		/// serializer fills the collection from those repeated elements.
		/// </summary>
		[XmlElement(Type=typeof(AdditionalId), ElementName="AdditionalId" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public AdditionalIdCollection __AdditionalIdCollection;
    	#pragma warning restore 109					
        [XmlIgnore()]
		public AdditionalIdCollection AdditionalIdCollection
        {
            // Unlike most getters here, this one never creates a collection, so it returns null
            // when no AdditionalId was set or received. Callers must check for null before adding.
            get { return __AdditionalIdCollection; }
            set 
		    { 
				__AdditionalIdCollection = value; 
		    }
        }

		/// <summary>
		/// Address is also left null until assigned, so the property returns null rather than an
		/// empty object.
		/// </summary>
		[XmlElement(Type=typeof(Address), ElementName="Address" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public Address __Address;
    	#pragma warning restore 109					
		[XmlIgnore()]
		public Address Address
		{
			get { return __Address; }
			set { __Address = value; }
		}
	
		/// <summary>
		/// Same repeated-element mapping as AdditionalId: each item becomes an InfItem element
		/// directly under Patient.
		/// </summary>
		[XmlElement(Type=typeof(InfItem), ElementName="InfItem" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public InfItemCollection __InfItemCollection;
    	#pragma warning restore 109					
		[XmlIgnore()]
         public InfItemCollection InfItemCollection
        {
            // Lazily creates the collection, so InfItemCollection.Add works on a fresh Patient. A
            // created but empty collection writes no InfItem elements.
            get 
            { 
				if (__InfItemCollection ==null) 
				{
					__InfItemCollection = new InfItemCollection();
				}
				return __InfItemCollection;}
            set { __InfItemCollection = value; }
        }
		/// <summary>
		/// Passes the raw field rather than the property, so reading this does not create the
		/// collection. The ref argument lets CollectionHelper store its enumerator in _infItemEnum
		/// between reads.
		/// </summary>
		public IEnumerator InfItemEnum
		{
			get 
			{
				return CollectionHelper.GetEnumerator(__InfItemCollection, ref _infItemEnum);
			}
		}
		/// <summary>
		/// Receives the enumerator kept by CollectionHelper through InfItemEnum. Being private, it
		/// is ignored by the serializer.
		/// </summary>
		private IEnumerator _infItemEnum = null;

		private IEnumerator _additionalIdEnumerator = null; 

		/// <summary>
		/// Returns null while there is no collection. Otherwise the first read calls GetEnumerator
		/// and caches the result. Every later read returns that same enumerator at its current
		/// position, so a caller that walks it to the end leaves nothing for the next caller.
		/// Replacing AdditionalIdCollection later does not refresh the cached enumerator, which
		/// stays tied to the earlier collection.
		/// </summary>
		[XmlIgnore()]
		public IEnumerator AdditionalIdEnumerator
		{
			get
			{   
				if (__AdditionalIdCollection == null )
				{
					return null;
				}
				if (_additionalIdEnumerator == null) 
				{
					_additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
				}            
					return _additionalIdEnumerator;
			}
		}
	}
	
	/// <summary>
	/// Maps a Requester element holding a Role, a ComMethod and one HCP. Its shape matches
	/// ServProvider below.
	/// </summary>
	[XmlRoot(ElementName="Requester", IsNullable=false)]
	[Serializable()]
	public class Requester : IHCPParent 
	{
	
		/// <summary>
		/// Role and ComMethod use the same lazy CS pattern as Patient, so reading either one makes
		/// it serialized.
		/// </summary>
		[XmlElement(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Role" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;
    	#pragma warning restore 109					
		[XmlIgnore()]
         public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Role
        {
            get 
            { 
				if (__Role ==null) 
				{
					__Role = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				}
				return __Role;}
            set { __Role = value; }
        }
	
		[XmlElement(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="ComMethod" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ComMethod;
    	#pragma warning restore 109					
		[XmlIgnore()]
         public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS ComMethod
        {
            get 
            { 
				if (__ComMethod ==null) 
				{
					__ComMethod = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				}
				return __ComMethod;}
            set { __ComMethod = value; }
        }
	
		/// <summary>
		/// A single serialized field shared by two properties, Hcp and HCP, which differ only in
		/// how they treat null.
		/// </summary>
		[XmlElement(Type=typeof(HCP), ElementName="HCP" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public HCP __HCP;
    	#pragma warning restore 109					
		/// <summary>
		/// Hcp returns the field as it is, so it yields null when no HCP is present. It can test
		/// for presence without creating one.
		/// </summary>
		[XmlIgnore()]
		public HCP Hcp
		{
			get
			{
				return __HCP;
			}
			set
			{
				__HCP = value;
			}
		}
		/// <summary>
		/// HCP creates and stores an empty HCP on first read. After that, Hcp also returns that
		/// object and the HCP element is serialized.
		/// </summary>
		[XmlIgnore()]
		public HCP HCP
		{
			get 
			{
				if (__HCP == null) 
				{
					__HCP = new HCP();
				}
				return __HCP;
			}
			set
			{
				__HCP = value;
			}
		}
	}
	
	/// <summary>
	/// Same shape as Requester: Role, ComMethod and one HCP field behind two properties. Here the
	/// lazy HCP is declared before the plain Hcp.
	/// </summary>
	[XmlRoot(ElementName="ServProvider", IsNullable=false)]
	[Serializable()]
	public class ServProvider : IHCPParent 
	{
	
		[XmlElement(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Role" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;
    	#pragma warning restore 109					
		[XmlIgnore()]
         public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Role
        {
            get 
            { 
				if (__Role ==null) 
				{
					__Role = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				}
				return __Role;}
            set { __Role = value; }
        }
	
		[XmlElement(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="ComMethod" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ComMethod;
    	#pragma warning restore 109					
		[XmlIgnore()]
         public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS ComMethod
        {
            get 
            { 
				if (__ComMethod ==null) 
				{
					__ComMethod = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				}
				return __ComMethod;}
            set { __ComMethod = value; }
        }
	
		/// <summary>
		/// __HCP is the only serialized member for this provider's HCP, and both HCP and Hcp read
		/// and write it.
		/// </summary>
		[XmlElement(Type=typeof(HCP), ElementName="HCP" , Form=System.Xml.Schema.XmlSchemaForm.Qualified,IsNullable=false)] 
    	[EditorBrowsable(EditorBrowsableState.Advanced)]
		#pragma warning disable 109
		public HCP __HCP;
    	#pragma warning restore 109					
		[XmlIgnore()]
         public HCP HCP
        {
            get 
            { 
				if (__HCP ==null) 
				{
					__HCP = new HCP();
				}
				return __HCP;
			}
            set { __HCP = value; }
        }
		/// <summary>
		/// Plain accessor. Assigning null through either property removes the HCP element, but a
		/// later read of HCP recreates an empty one.
		/// </summary>
		[XmlIgnore()]
		public HCP Hcp
		{
			get
			{
				return __HCP;
			}
			set
			{
				__HCP = value;
			}
		}
	}
}
