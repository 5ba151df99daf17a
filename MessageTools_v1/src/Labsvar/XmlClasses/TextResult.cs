/*
 * Maps text results, comments, reasons, document references and their inline content for
 * XmlSerializer, plus typed ArrayList collections that hold repeated child elements. The
 * serializer reads and writes the public double-underscore fields in declaration order, and the
 * XmlIgnore properties give code the same data without putting a second copy in the XML.
 * TextResult keeps two cached enumerators that its setters clear, so assign a new collection or
 * value through the property before asking for its enumerator. Each collection wraps ArrayList
 * with typed Add, Insert, Remove and indexer members, and the parameterless Add, where present,
 * appends a fresh default item and returns it.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
   using System.Xml.Serialization;
   using System.Collections;
   using System.Xml.Schema;
   using System;
   using System.ComponentModel;
   
   
   /// <summary>
   /// Text result with a heading, a free-form value, any number of codes and a unit, read and
   /// written by XmlSerializer through the public fields.
   /// </summary>
   [System.Serializable()]
   [System.Xml.Serialization.XmlRootAttribute(ElementName="TextResult", IsNullable=false)]	
   public class TextResult
   {
		/// <summary>
		/// Cached cursor over the TextCode list, filled lazily by TextCodeEnumerator and shared by
		/// every caller of that property.
		/// </summary>
		private IEnumerator _textCodeEnumerator;

		/// <summary>
		/// Cached cursor over TextResultValue when that value is an array, filled lazily by
		/// TextResultValueEnumerator.
		/// </summary>
		private IEnumerator _textResultValueEnumerator;
	    
	    /// <summary>
	    /// Null fields are left out of the output, because IsNullable is false; this holds for
	    /// every element field in this file.
	    /// </summary>
	    [System.Xml.Serialization.XmlElementAttribute("Heading", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Heading;
	
	    /// <summary>
	    /// No type is given here, so the serializer writes and reads the value according to its
	    /// runtime type; it may hold a single value or an array.
	    /// </summary>
	    [System.Xml.Serialization.XmlElementAttribute(ElementName="TextResultValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public object __TextResultValue;
	    
	    /// <summary>
	    /// Each CV in the collection is written as its own repeated TextCode element rather than
	    /// inside a wrapper element.
	    /// </summary>
	    [System.Xml.Serialization.XmlElementAttribute("TextCode", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public CVCollection __TextCodeCollection;
	    
	    /// <summary>
	    /// Declared after the TextCode field, so the Unit element follows every TextCode element in
	    /// the written XML; moving this field moves the element.
	    /// </summary>
	    [System.Xml.Serialization.XmlElementAttribute(ElementName="Unit", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public string __Unit;
	    
		/// <summary>
		/// Public wrapper for the code list; XmlIgnore keeps the serializer from writing the codes
		/// a second time through this property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public CVCollection TextCodeCollection
		{
			get
			{
				// Returns the very list the serializer writes, so codes added through it appear in
				// the output and also invalidate an enumerator already taken from
				// TextCodeEnumerator.
				return this.__TextCodeCollection;
			}
			set
			{
				// Assigning null drops every TextCode element from the output and makes
				// TextCodeEnumerator return null.
				this.__TextCodeCollection = value;
				// Only this setter clears the cache; assigning __TextCodeCollection directly
				// leaves the old cursor walking the previous list.
				this._textCodeEnumerator = null;
			}
		}
		/// <summary>
		/// With two codes, a loop over this enumerator sees MoveNext return true, true, then false;
		/// reading the property again hands back that same spent cursor, so a second loop ends at
		/// once unless Reset is called first.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public IEnumerator TextCodeEnumerator
		{
			get
			{
				// With no collection set this returns null rather than an empty enumerator, so
				// callers must check for null before calling MoveNext.
				if(__TextCodeCollection == null) return null;

				// The enumerator is cached on first use and bound to the collection present then;
				// assigning a different TextCodeCollection starts a new one.
				if(_textCodeEnumerator == null)
				{
					// Adding to or removing from the collection after this call makes the cached
					// ArrayList enumerator throw on its next MoveNext.
					_textCodeEnumerator = __TextCodeCollection.GetEnumerator();
				}
				return _textCodeEnumerator;
			}
		}

		/// <summary>
		/// Wrapper over the raw value field; XmlIgnore stops it from being serialized alongside the
		/// field.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public object TextResultValue
		{
			get
			{
				// Returns exactly what was stored, which may be a single value, an array or null,
				// so callers test the runtime type before casting.
				return this.__TextResultValue;
			}
			set
			{
				// A non-array value is still stored and returned by the getter, but
				// TextResultValueEnumerator then yields null for it.
				this.__TextResultValue = value;
				// This is the only place the cursor is cleared; writing __TextResultValue directly
				// keeps the cached cursor over the earlier array.
				this._textResultValueEnumerator = null;
			}
		}
		/// <summary>
		/// Example: after TextResultValue = new string[] { "a", "b" }, MoveNext returns true twice
		/// with Current "a" and then "b", then false; after TextResultValue = "a" this property
		/// returns null.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public IEnumerator TextResultValueEnumerator
		{
			get
			{
				// Tested first so that GetType below is never called on a null reference.
				if(__TextResultValue == null) return null;
				// Only an array value is enumerated; a single object stored here, such as a
				// string, yields null, the same as when nothing is set.
				if(__TextResultValue.GetType().IsArray == false) return null;

				// Callers share one cursor: a second reader continues where the first stopped
				// unless it calls Reset on the returned enumerator.
				if(_textResultValueEnumerator == null)
				{
					// The enumerator is created once over the array held at that moment and reused
					// afterwards, so it keeps its position between calls until a new value is
					// assigned.
					_textResultValueEnumerator = ((Array)__TextResultValue).GetEnumerator();
				}
				return _textResultValueEnumerator;
			}
		}
    }
    
    /// <summary>
    /// Typed ArrayList for HCPerson items; the typed members below only help at compile time, and
    /// the base ArrayList methods still accept any object.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class HCPersonCollection : ArrayList
    {
        /// <summary>
        /// Returns the same instance it added, so the caller can keep filling it in after the call.
        /// </summary>
        public HCPerson Add(HCPerson obj)
        {
            // ArrayList.Add accepts null and duplicates alike, so one HCPerson can be listed
            // twice, and a null entry is kept and later read back as null.
            base.Add(obj);
            return obj;
        }
        /// <summary>
        /// Creates a default instance, appends it and returns it, so an empty item is already in
        /// the list before any of its fields are set.
        /// </summary>
        public HCPerson Add()
        {
            // The new item comes from its parameterless constructor, so every field holds its
            // default until the caller sets it.
            HCPerson obj = new HCPerson();
            // Goes through the typed Add, so both overloads append at the end in the same way.
            return Add(obj);
        }
        public void Insert(int index, HCPerson obj)
        {
            // The index may run from 0 to Count, where Count appends; outside that range ArrayList
            // throws ArgumentOutOfRangeException and the list is left unchanged.
            base.Insert(index, obj);
        }
        /// <summary>
        /// Removes only the first item equal to obj and does nothing when there is no such item.
        /// </summary>
        public void Remove(HCPerson obj)
        {
            // Matching uses HCPerson's Equals, which is reference identity unless that class
            // overrides it.
            base.Remove(obj);
        }
        /// <summary>
        /// The cast throws InvalidCastException if an item of another type was stored through the
        /// base ArrayList members.
        /// </summary>
        public new HCPerson this[int index]
        {
            get
            {
                // An index outside 0 to Count-1 throws ArgumentOutOfRangeException before the cast
                // is reached.
                return ((HCPerson)(base[index]));
            }
            set
            {
                // A null value is stored as it is, and the getter casts it back to null without
                // throwing.
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Holds RefDoc items with the same typed members as HCPersonCollection; each item is one
    /// document reference defined further down.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class RefDocCollection : ArrayList
    {
        public RefDoc Add(RefDoc obj)
        {
            // Returns the added RefDoc rather than the index that ArrayList.Add gives, so a call
            // can be chained straight into setting fields on the new item.
            base.Add(obj);
            return obj;
        }
        public RefDoc Add()
        {
            // The fresh RefDoc starts with both FileReference and Content null until the caller
            // fills in one of them.
            RefDoc obj = new RefDoc();
            return Add(obj);
        }
        public void Insert(int index, RefDoc obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(RefDoc obj)
        {
            base.Remove(obj);
        }
        /// <summary>
        /// The indexer is declared new, so code that holds this list as ArrayList or IList reaches
        /// the base indexer instead, which returns object and accepts any type.
        /// </summary>
        public new RefDoc this[int index]
        {
            get
            {
                return ((RefDoc)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of StructuredInfo items; ArrayList keeps them in the order they were added or
    /// inserted.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class StructuredInfoCollection : ArrayList
    {
        public StructuredInfo Add(StructuredInfo obj)
        {
            base.Add(obj);
            return obj;
        }
        public StructuredInfo Add()
        {
            StructuredInfo obj = new StructuredInfo();
            return Add(obj);
        }
        /// <summary>
        /// Inserting shifts the item at that index and all later ones up by one; inserting at 1
        /// into [A, B] gives [A, new, B].
        /// </summary>
        public void Insert(int index, StructuredInfo obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(StructuredInfo obj)
        {
            base.Remove(obj);
        }
        public new StructuredInfo this[int index]
        {
            get
            {
                // Throws InvalidCastException if something other than a StructuredInfo was stored
                // through the base ArrayList members.
                return ((StructuredInfo)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of RefInterval items with the same Add, Insert, Remove and indexer members as the
    /// other collections here.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class RefIntervalCollection : ArrayList
    {
        public RefInterval Add(RefInterval obj)
        {
            base.Add(obj);
            return obj;
        }
        public RefInterval Add()
        {
            RefInterval obj = new RefInterval();
            // Appends a RefInterval whose fields are all at their defaults, so callers set them on
            // the returned instance.
            return Add(obj);
        }
        public void Insert(int index, RefInterval obj)
        {
            base.Insert(index, obj);
        }
        /// <summary>
        /// Removing an item that is not listed does nothing; removing one listed twice takes out
        /// only the earlier copy.
        /// </summary>
        public void Remove(RefInterval obj)
        {
            base.Remove(obj);
        }
        public new RefInterval this[int index]
        {
            get
            {
                return ((RefInterval)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of RelServProv items; nothing here stops duplicates or null entries.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class RelServProvCollection : ArrayList
    {
        public RelServProv Add(RelServProv obj)
        {
            base.Add(obj);
            return obj;
        }
        public RelServProv Add()
        {
            // Built with RelServProv's parameterless constructor and appended before the caller
            // sees it.
            RelServProv obj = new RelServProv();
            return Add(obj);
        }
        public void Insert(int index, RelServProv obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(RelServProv obj)
        {
            base.Remove(obj);
        }
        public new RelServProv this[int index]
        {
            get
            {
                return ((RelServProv)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of IntegerInfo items, built on ArrayList like its neighbours.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class IntegerInfoCollection : ArrayList
    {
        public IntegerInfo Add(IntegerInfo obj)
        {
            base.Add(obj);
            return obj;
        }
        public IntegerInfo Add()
        {
            IntegerInfo obj = new IntegerInfo();
            // The new IntegerInfo is already in the list when this returns, so Count has grown by
            // one even if the caller never fills it in.
            return Add(obj);
        }
        public void Insert(int index, IntegerInfo obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(IntegerInfo obj)
        {
            base.Remove(obj);
        }
        public new IntegerInfo this[int index]
        {
            get
            {
                return ((IntegerInfo)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of Dept items following the same pattern as the other collections.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class DeptCollection : ArrayList
    {
        public Dept Add(Dept obj)
        {
            base.Add(obj);
            return obj;
        }
        public Dept Add()
        {
            // A default Dept is appended at the end, after any items already present.
            Dept obj = new Dept();
            return Add(obj);
        }
        public void Insert(int index, Dept obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(Dept obj)
        {
            base.Remove(obj);
        }
        public new Dept this[int index]
        {
            get
            {
                // Reading a slot that holds null returns null, since casting null to Dept
                // succeeds.
                return ((Dept)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Holds plain strings rather than generated item classes, so only Add with a value is offered.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class RefAnalysedSubjectCollection : ArrayList
    {
        /// <summary>
        /// String collection; it has no parameterless Add because there is no default item to
        /// create.
        /// </summary>
        public string Add(string obj)
        {
            // A null string is accepted and stored; reading that slot back gives null.
            base.Add(obj);
            return obj;
        }
        public void Insert(int index, string obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(string obj)
        {
            // Strings compare by value, so this removes the first entry with equal text even when
            // it is a different string instance; given ["x", "y", "x"], Remove("x") leaves ["y",
            // "x"].
            base.Remove(obj);
        }
        /// <summary>
        /// A non-string item stored through the base class makes this cast throw.
        /// </summary>
        public new string this[int index]
        {
            get
            {
                return ((string)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of CodedInfo items with typed Add, Insert, Remove and indexer.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CodedInfoCollection : ArrayList
    {
        public CodedInfo Add(CodedInfo obj)
        {
            base.Add(obj);
            return obj;
        }
        public CodedInfo Add()
        {
            CodedInfo obj = new CodedInfo();
            // Appends a default CodedInfo and returns it for filling in.
            return Add(obj);
        }
        public void Insert(int index, CodedInfo obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(CodedInfo obj)
        {
            // Only the first matching CodedInfo goes; later equal entries stay in place.
            base.Remove(obj);
        }
        public new CodedInfo this[int index]
        {
            get
            {
                return ((CodedInfo)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of PhysicalInfo items, following the same ArrayList pattern.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class PhysicalInfoCollection : ArrayList
    {
        public PhysicalInfo Add(PhysicalInfo obj)
        {
            base.Add(obj);
            return obj;
        }
        public PhysicalInfo Add()
        {
            PhysicalInfo obj = new PhysicalInfo();
            // The default PhysicalInfo goes at the end of the list.
            return Add(obj);
        }
        public void Insert(int index, PhysicalInfo obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(PhysicalInfo obj)
        {
            base.Remove(obj);
        }
        public new PhysicalInfo this[int index]
        {
            get
            {
                return ((PhysicalInfo)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Patient stores its InfItem elements in this type, through its __InfItemCollection field.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class InfItemCollection : ArrayList
    {
        public InfItem Add(InfItem obj)
        {
            base.Add(obj);
            return obj;
        }
        public InfItem Add()
        {
            InfItem obj = new InfItem();
            return Add(obj);
        }
        public void Insert(int index, InfItem obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(InfItem obj)
        {
            base.Remove(obj);
        }
        public new InfItem this[int index]
        {
            get
            {
                // The cast fails with InvalidCastException if a non-InfItem object was placed in
                // the list through the base ArrayList members.
                return ((InfItem)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of CopyDestRole items built on ArrayList.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CopyDestRoleCollection : ArrayList
    {
        public CopyDestRole Add(CopyDestRole obj)
        {
            base.Add(obj);
            // Returns the argument itself, so the same reference the caller holds is now in the
            // list.
            return obj;
        }
        public CopyDestRole Add()
        {
            CopyDestRole obj = new CopyDestRole();
            return Add(obj);
        }
        public void Insert(int index, CopyDestRole obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(CopyDestRole obj)
        {
            base.Remove(obj);
        }
        public new CopyDestRole this[int index]
        {
            get
            {
                // Out-of-range indexes throw from ArrayList before the cast to CopyDestRole runs.
                return ((CopyDestRole)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Patient's AnalysedSubjectEnumerator walks this list; adding or removing items after that
    /// enumerator exists makes its next MoveNext throw.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class AnalysedSubjectCollection : ArrayList
    {
        public AnalysedSubject Add(AnalysedSubject obj)
        {
            base.Add(obj);
            return obj;
        }
        public AnalysedSubject Add()
        {
            AnalysedSubject obj = new AnalysedSubject();
            return Add(obj);
        }
        public void Insert(int index, AnalysedSubject obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(AnalysedSubject obj)
        {
            base.Remove(obj);
        }
        public new AnalysedSubject this[int index]
        {
            get
            {
                // A stored null comes back as null; any non-AnalysedSubject item makes the cast
                // throw.
                return ((AnalysedSubject)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of BooleanInfo items with the usual typed members.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class BooleanInfoCollection : ArrayList
    {
        public BooleanInfo Add(BooleanInfo obj)
        {
            base.Add(obj);
            return obj;
        }
        public BooleanInfo Add()
        {
            BooleanInfo obj = new BooleanInfo();
            return Add(obj);
        }
        public void Insert(int index, BooleanInfo obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(BooleanInfo obj)
        {
            // Does nothing when the BooleanInfo is not in the list, so no error signals a missing
            // item.
            base.Remove(obj);
        }
        public new BooleanInfo this[int index]
        {
            get
            {
                return ((BooleanInfo)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Holds CV values for TextResult.TextCode; each item is serialized as a separate TextCode
    /// element.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CVCollection : ArrayList
    {
        /// <summary>
        /// Returns the instance it added so it can be filled in after the call.
        /// </summary>
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV obj)
        {
            base.Add(obj);
            return obj;
        }
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Add()
        {
            // CV lives in the Kith namespace, so each member names it in full; the new item comes
            // from CV's parameterless constructor.
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV obj = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
            return Add(obj);
        }
        public void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV obj)
        {
            // Removes the first CV equal to the argument; with no match the list is unchanged.
            base.Remove(obj);
        }
        public new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV this[int index]
        {
            get
            {
                // Throws InvalidCastException if something other than a CV was stored through the
                // base ArrayList members.
                return ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Patient.ResultItemCollection holds this type; setting it through that property clears
    /// Patient's cached result-item enumerator.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ResultItemCollection : ArrayList
    {
        public ResultItem Add(ResultItem obj)
        {
            base.Add(obj);
            return obj;
        }
        public ResultItem Add()
        {
            ResultItem obj = new ResultItem();
            // Appending here after Patient.ResultItemEnumerator was read makes that cached
            // enumerator throw on its next MoveNext.
            return Add(obj);
        }
        public void Insert(int index, ResultItem obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(ResultItem obj)
        {
            base.Remove(obj);
        }
        public new ResultItem this[int index]
        {
            get
            {
                // Indexes run from 0 to Count-1; anything else throws ArgumentOutOfRangeException.
                return ((ResultItem)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of ServReport items, each added or inserted through the typed members.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ServReportCollection : ArrayList
    {
        public ServReport Add(ServReport obj)
        {
            base.Add(obj);
            return obj;
        }
        public ServReport Add()
        {
            ServReport obj = new ServReport();
            // Appends a default ServReport at the end and returns it.
            return Add(obj);
        }
        public void Insert(int index, ServReport obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(ServReport obj)
        {
            base.Remove(obj);
        }
        public new ServReport this[int index]
        {
            get
            {
                return ((ServReport)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of Modifier items built on ArrayList.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ModifierCollection : ArrayList
    {
        public Modifier Add(Modifier obj)
        {
            base.Add(obj);
            return obj;
        }
        public Modifier Add()
        {
            Modifier obj = new Modifier();
            // The new Modifier is appended with default fields and handed back to the caller.
            return Add(obj);
        }
        public void Insert(int index, Modifier obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(Modifier obj)
        {
            base.Remove(obj);
        }
        public new Modifier this[int index]
        {
            get
            {
                return ((Modifier)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of ServReq items with typed Add, Insert, Remove and indexer.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ServReqCollection : ArrayList
    {
        public ServReq Add(ServReq obj)
        {
            base.Add(obj);
            return obj;
        }
        public ServReq Add()
        {
            ServReq obj = new ServReq();
            // Appends a default ServReq and returns that same instance.
            return Add(obj);
        }
        public void Insert(int index, ServReq obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(ServReq obj)
        {
            base.Remove(obj);
        }
        public new ServReq this[int index]
        {
            get
            {
                return ((ServReq)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of CopyDest items following the same pattern.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CopyDestCollection : ArrayList
    {
        public CopyDest Add(CopyDest obj)
        {
            base.Add(obj);
            return obj;
        }
        public CopyDest Add()
        {
            CopyDest obj = new CopyDest();
            // The returned CopyDest is the one now stored in the list, so changes to it show up in
            // the collection.
            return Add(obj);
        }
        public void Insert(int index, CopyDest obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(CopyDest obj)
        {
            base.Remove(obj);
        }
        public new CopyDest this[int index]
        {
            get
            {
                return ((CopyDest)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Holds URL items from the Kith namespace, so the type is written out in full in each member.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class URLCollection : ArrayList
    {
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj)
        {
            base.Add(obj);
            return obj;
        }
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL Add()
        {
            // Creates a URL with its parameterless constructor and appends it before returning it.
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL();
            return Add(obj);
        }
        public void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj)
        {
            base.Remove(obj);
        }
        public new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL this[int index]
        {
            get
            {
                return ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of SubLocation items built on ArrayList.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SubLocationCollection : ArrayList
    {
        public SubLocation Add(SubLocation obj)
        {
            base.Add(obj);
            return obj;
        }
        public SubLocation Add()
        {
            SubLocation obj = new SubLocation();
            // Appends a default SubLocation at the end of the list.
            return Add(obj);
        }
        public void Insert(int index, SubLocation obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(SubLocation obj)
        {
            base.Remove(obj);
        }
        public new SubLocation this[int index]
        {
            get
            {
                return ((SubLocation)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of TextInfo items with the usual typed members.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class TextInfoCollection : ArrayList
    {
        public TextInfo Add(TextInfo obj)
        {
            base.Add(obj);
            return obj;
        }
        public TextInfo Add()
        {
            TextInfo obj = new TextInfo();
            // The default TextInfo is added before any of its fields are set.
            return Add(obj);
        }
        public void Insert(int index, TextInfo obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(TextInfo obj)
        {
            base.Remove(obj);
        }
        public new TextInfo this[int index]
        {
            get
            {
                return ((TextInfo)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Holds plain strings, so no item constructor is involved and null entries are allowed.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SampleHandlingCollection : ArrayList
    {
        /// <summary>
        /// String collection like RefAnalysedSubjectCollection, with no parameterless Add.
        /// </summary>
        public string Add(string obj)
        {
            base.Add(obj);
            return obj;
        }
        public void Insert(int index, string obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(string obj)
        {
            // Matches by string value, so any equal text is removed, though only its first
            // occurrence.
            base.Remove(obj);
        }
        public new string this[int index]
        {
            get
            {
                return ((string)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Items are ReasonAsText objects defined below, each with an untyped value and a single code.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ReasonAsTextCollection : ArrayList
    {
        public ReasonAsText Add(ReasonAsText obj)
        {
            base.Add(obj);
            return obj;
        }
        public ReasonAsText Add()
        {
            ReasonAsText obj = new ReasonAsText();
            // Appends a ReasonAsText whose heading, value and code all start as null.
            return Add(obj);
        }
        public void Insert(int index, ReasonAsText obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(ReasonAsText obj)
        {
            base.Remove(obj);
        }
        public new ReasonAsText this[int index]
        {
            get
            {
                return ((ReasonAsText)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Items are Comment objects defined below, each with a heading, a string value and one code.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CommentCollection : ArrayList
    {
        public Comment Add(Comment obj)
        {
            base.Add(obj);
            return obj;
        }
        public Comment Add()
        {
            Comment obj = new Comment();
            // The new Comment starts with every field null until the caller sets them.
            return Add(obj);
        }
        public void Insert(int index, Comment obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(Comment obj)
        {
            base.Remove(obj);
        }
        public new Comment this[int index]
        {
            get
            {
                return ((Comment)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Patient.AdditionalIdCollection holds this type, and assigning it through that property
    /// clears Patient's cached AdditionalId enumerator.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class AdditionalIdCollection : ArrayList
    {
        public AdditionalId Add(AdditionalId obj)
        {
            base.Add(obj);
            return obj;
        }
        public AdditionalId Add()
        {
            AdditionalId obj = new AdditionalId();
            // Appending here after Patient.AdditionalIdEnumerator was read makes that cached
            // enumerator throw on its next MoveNext.
            return Add(obj);
        }
        public void Insert(int index, AdditionalId obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(AdditionalId obj)
        {
            base.Remove(obj);
        }
        public new AdditionalId this[int index]
        {
            get
            {
                return ((AdditionalId)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed list of Investigation items with typed Add, Insert, Remove and indexer.
    /// </summary>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class InvestigationCollection : ArrayList
    {
        public Investigation Add(Investigation obj)
        {
            base.Add(obj);
            return obj;
        }
        public Investigation Add()
        {
            Investigation obj = new Investigation();
            // Appends a default Investigation and returns it for filling in.
            return Add(obj);
        }
        public void Insert(int index, Investigation obj)
        {
            base.Insert(index, obj);
        }
        public void Remove(Investigation obj)
        {
            base.Remove(obj);
        }
        public new Investigation this[int index]
        {
            get
            {
                // Throws InvalidCastException if a non-Investigation object was stored through the
                // base ArrayList members.
                return ((Investigation)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Comment with a heading, a plain string text value and a single code, unlike TextResult,
    /// which allows an object value and a list of codes.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Comment", IsNullable=false)]
    public class Comment
    {
        
        /// <summary>
        /// Declared first, so the Heading element comes before TextResultValue and TextCode in the
        /// written XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Heading", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Heading;
        
        /// <summary>
        /// DataType string limits this value to text, where TextResult and ReasonAsText accept any
        /// object.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TextResultValue", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __TextResultValue;
        
        /// <summary>
        /// A single CV rather than a collection, so at most one TextCode element is written for a
        /// comment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TextCode", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TextCode;
    }

    /// <summary>
    /// Reason given as text; its value is an untyped object, as in TextResult, but it carries a
    /// single TextCode.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ReasonAsText", IsNullable=false)]
    public class ReasonAsText
    {
        
        /// <summary>
        /// Heading leads the element order here, as in Comment and TextResult.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Heading", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Heading;
        
        /// <summary>
        /// The runtime type decides how this value is written, so a type the serializer does not
        /// know about fails at serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TextResultValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object __TextResultValue;
        
        /// <summary>
        /// One CV only; unlike TextResult, a reason cannot carry a list of codes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TextCode", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TextCode;
    }
    
    /// <summary>
    /// Reference to a document, identified by id and type, that is either pointed to by
    /// FileReference or carried inline in Content.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RefDoc", IsNullable=false)]
    public class RefDoc
    {
        
        /// <summary>
        /// Field order sets element order, so IssueDate is written before MsgType, Id and the rest.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IssueDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __IssueDate;
        
        /// <summary>
        /// The message type is a coded CS value written as its own MsgType element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MsgType", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgType;
        
        /// <summary>
        /// Id is a plain string; this class does not check that it is unique or non-empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Id", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Id;
        
        /// <summary>
        /// MimeType is a free string; nothing in this class checks it against Content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MimeType", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __MimeType;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Description", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Description;
        
        /// <summary>
        /// Compression is only a coded value here; this class neither compresses nor decompresses
        /// Content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Compression", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Compression;
        
        /// <summary>
        /// anyURI maps to a plain string here; the text is written as it is given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FileReference", DataType="anyURI", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __FileReference;
        
        /// <summary>
        /// Holds the inline document body; it can be null when only FileReference is used.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Content", typeof(Content), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Content __Content;
    }
    
    /// <summary>
    /// Wraps inline content of any shape; the XmlTypeAttribute fixes the schema type name as
    /// Content.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Content")]
    public class Content
    {
        
		/// <summary>
		/// Every child element is kept as a raw XmlElement, so markup the classes do not model
		/// survives a read and write round trip without being changed.
		/// </summary>
		[XmlAnyElement()]		
        public System.Xml.XmlElement[] Any;
    }
}
