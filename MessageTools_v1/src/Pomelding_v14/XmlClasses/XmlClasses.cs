/*
 * Holds the XML serialization model for this message namespace. It has two kinds of types:
 * strongly typed ArrayList subclasses for repeated elements, and plain classes whose public
 * double-underscore fields carry XmlSerializer attributes. A value-typed field that may be absent
 * is paired with an XmlIgnore'd bool whose name is the field name plus "Specified"; XmlSerializer
 * reads that bool to decide whether to write the element, and sets it when it reads one. The
 * public wrapper properties are XmlIgnore'd too, so each value is serialized once, through its
 * field, and their setters raise the matching flag. Every element here is declared with IsNullable
 * false, so a null reference field is simply left out.
 */
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// Typed wrapper over ArrayList for InfoMaalForventetRes items. The members below only add
	/// casts, so the list grows, orders and indexes exactly as ArrayList does. The other typed
	/// collections in this namespace follow the same pattern.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class InfoMaalForventetResCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// Hides ArrayList.Add(object), which returns the new index, and returns the added item
		/// instead, so a caller can add an item and keep using it in one expression. Code that
		/// holds the list as a plain ArrayList still reaches the base Add and can store items of
		/// any type.
		/// </summary>
		public new InfoMaalForventetRes Add(InfoMaalForventetRes obj)
		{
			// ArrayList accepts null, so a null argument is stored as a null entry and returned as
			// null.
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Builds a default InfoMaalForventetRes, appends it through the typed Add and returns it,
		/// so the caller fills in the new element in place. Each call appends a distinct instance.
		/// </summary>
		public InfoMaalForventetRes Add()
		{
			return this.Add(new InfoMaalForventetRes());
		}

		/// <summary>
		/// This is an overload beside ArrayList.Insert(int, object), not a replacement. The index
		/// must lie between 0 and Count, or ArrayList throws ArgumentOutOfRangeException. Inserting
		/// at Count appends, so on an empty list only index 0 is valid.
		/// </summary>
		public void Insert(int index, InfoMaalForventetRes obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// Removes only the first element that Equals obj. If nothing matches, the list is left
		/// unchanged and no exception is thrown.
		/// </summary>
		public void Remove(InfoMaalForventetRes obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// Hides the object indexer with a typed one. The getter's cast throws InvalidCastException
		/// if the slot holds another type, which can only get there through the base ArrayList
		/// members; a stored null comes back as null. Both accessors throw
		/// ArgumentOutOfRangeException for an index outside 0 to Count minus 1.
		/// </summary>
		public new InfoMaalForventetRes this[int index]
		{
			get
			{
				return (InfoMaalForventetRes)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Same typed-list pattern as InfoMaalForventetResCollection, for InfoTidligereSykdommer
	/// elements.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class InfoTidligereSykdommerCollection : System.Collections.ArrayList
	{
		public new InfoTidligereSykdommer Add(InfoTidligereSykdommer obj)
		{
			base.Add(obj);
			return obj;
		}

		public InfoTidligereSykdommer Add()
		{
			// The returned object is the one now held in the list, so later edits to it show up in
			// the collection.
			return this.Add(new InfoTidligereSykdommer());
		}

		public void Insert(int index, InfoTidligereSykdommer obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(InfoTidligereSykdommer obj)
		{
			base.Remove(obj);
		}

		public new InfoTidligereSykdommer this[int index]
		{
			get
			{
				// A null slot casts to null rather than throwing.
				return (InfoTidligereSykdommer)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Typed list of Messages.Kith.XmlClasses.CS items. The name Messages resolves through the
	/// enclosing namespace, whose path already contains a Messages segment, so no extra using
	/// directive is needed.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CSCollection : System.Collections.ArrayList
	{
		public new Messages.Kith.XmlClasses.CS Add(Messages.Kith.XmlClasses.CS obj)
		{
			base.Add(obj);
			return obj;
		}

		public Messages.Kith.XmlClasses.CS Add()
		{
			// Calls the parameterless constructor of CS, so this overload compiles only while CS
			// keeps an accessible one.
			return this.Add(new Messages.Kith.XmlClasses.CS());
		}

		public void Insert(int index, Messages.Kith.XmlClasses.CS obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(Messages.Kith.XmlClasses.CS obj)
		{
			base.Remove(obj);
		}

		public new Messages.Kith.XmlClasses.CS this[int index]
		{
			get
			{
				return (Messages.Kith.XmlClasses.CS)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Typed list of strings. Unlike the other typed collections, it has no parameterless Add,
	/// because there is no element object to create and fill.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class StikkordCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// Returns the same string reference it was given.
		/// </summary>
		public new string Add(string obj)
		{
			base.Add(obj);
			return obj;
		}

		public void Insert(int index, string obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// String equality is by value, so this removes the first entry with the same characters,
		/// not necessarily the same instance. The comparison is ordinal and case-sensitive.
		/// </summary>
		public void Remove(string obj)
		{
			base.Remove(obj);
		}

		public new string this[int index]
		{
			get
			{
				// Null entries come back as null.
				return (string)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Typed list of Enkeltvurdering elements, built on the same ArrayList pattern.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class EnkeltvurderingCollection : System.Collections.ArrayList
	{
		public new Enkeltvurdering Add(Enkeltvurdering obj)
		{
			base.Add(obj);
			return obj;
		}

		public Enkeltvurdering Add()
		{
			// Appends a fresh Enkeltvurdering and returns it for filling in.
			return this.Add(new Enkeltvurdering());
		}

		public void Insert(int index, Enkeltvurdering obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(Enkeltvurdering obj)
		{
			base.Remove(obj);
		}

		public new Enkeltvurdering this[int index]
		{
			get
			{
				return (Enkeltvurdering)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Typed list of Allerginotat items from the EPJ.EPJCave XmlClasses namespace. The fully
	/// qualified type name is written out in each member.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class AllerginotatCollection : System.Collections.ArrayList
	{
		public new Messages.EPJ.EPJCave.XmlClasses.Allerginotat Add(Messages.EPJ.EPJCave.XmlClasses.Allerginotat obj)
		{
			base.Add(obj);
			return obj;
		}

		public Messages.EPJ.EPJCave.XmlClasses.Allerginotat Add()
		{
			// Depends on Allerginotat having an accessible parameterless constructor.
			return this.Add(new Messages.EPJ.EPJCave.XmlClasses.Allerginotat());
		}

		public void Insert(int index, Messages.EPJ.EPJCave.XmlClasses.Allerginotat obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(Messages.EPJ.EPJCave.XmlClasses.Allerginotat obj)
		{
			base.Remove(obj);
		}

		public new Messages.EPJ.EPJCave.XmlClasses.Allerginotat this[int index]
		{
			get
			{
				return (Messages.EPJ.EPJCave.XmlClasses.Allerginotat)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Typed list of InfoVurderinger elements, with the same Add, Insert, Remove and indexer rules
	/// as the collections above.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class InfoVurderingerCollection : System.Collections.ArrayList
	{
		public new InfoVurderinger Add(InfoVurderinger obj)
		{
			base.Add(obj);
			return obj;
		}

		public InfoVurderinger Add()
		{
			return this.Add(new InfoVurderinger());
		}

		public void Insert(int index, InfoVurderinger obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(InfoVurderinger obj)
		{
			base.Remove(obj);
		}

		public new InfoVurderinger this[int index]
		{
			get
			{
				// Throws InvalidCastException if a non-InfoVurderinger object was stored through
				// the base ArrayList API.
				return (InfoVurderinger)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// This empty subclass adds nothing to ArrayList. Add, Insert and the indexer take and return
	/// object, so callers must cast each element themselves. The same holds for the other empty
	/// collections further down.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CVCollection : System.Collections.ArrayList
	{
	}

	/// <summary>
	/// Uses root element TilleggsopplysningPasient only when serialized as the top-level object.
	/// When nested in another class, the containing member's element name applies instead.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "TilleggsopplysningPasient", IsNullable = false)]
	public class TilleggsopplysningPasient
	{
		/// <summary>
		/// A null value leaves SivilStatus out of the output; because IsNullable is false, no
		/// xsi:nil element is written.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "SivilStatus", IsNullable = false, Type = typeof(Messages.Kith.XmlClasses.CS), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __SivilStatus;

		/// <summary>
		/// A bool can never be null, so whether this element is present is tracked by
		/// __BorAleneSpecified. XmlSerializer pairs the two by name, so renaming one without the
		/// other breaks the pairing.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "BorAlene", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __BorAlene;

		/// <summary>
		/// While this is false, BorAlene is not written, even if __BorAlene is true. After reading
		/// a document that contains the element, XmlSerializer sets it to true.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __BorAleneSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "Sprak", IsNullable = false, Type = typeof(Messages.Kith.XmlClasses.CS), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __Sprak;

		/// <summary>
		/// Assigning through this property marks the value as present, even when the value is
		/// false, so the element is then written. Writing __BorAlene directly leaves the flag as it
		/// was.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool BorAlene
		{
			get
			{
				return this.__BorAlene;
			}
			set
			{
				this.__BorAlene = value;
				this.__BorAleneSpecified = true;
			}
		}
	}

	/// <summary>
	/// Root class with two CV-typed elements, two strings, an optional boolean and an optional
	/// date. Each optional value has a Specified flag and a flag-raising property.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "SendtDokument", IsNullable = false)]
	public class SendtDokument
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "Opplysning", IsNullable = false, Type = typeof(Messages.Kith.XmlClasses.CV), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CV __Opplysning;

		/// <summary>
		/// Same presence rule as BorAlene: false is written only once __JaNeiSpecified is true.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "JaNei", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __JaNei;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __JaNeiSpecified;

		/// <summary>
		/// DataType "date" writes only the calendar date, in xs:date form. The time of day held in
		/// the DateTime is dropped on output and reads back as midnight.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "DatoSendt", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
		public System.DateTime __DatoSendt;

		/// <summary>
		/// This flag starts false even though the constructor fills __DatoSendt. A new instance
		/// therefore omits DatoSendt until the property is set or this flag is raised.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __DatoSendtSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "TypeMottaker", IsNullable = false, Type = typeof(Messages.Kith.XmlClasses.CV), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CV __TypeMottaker;

		/// <summary>
		/// A null string is left out of the output; an empty string is written as an empty element.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "NavnMottaker", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __NavnMottaker;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __Merknad;

		/// <summary>
		/// The setter raises __JaNeiSpecified, so after any assignment the element appears in the
		/// XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool JaNei
		{
			get
			{
				return this.__JaNei;
			}
			set
			{
				this.__JaNei = value;
				this.__JaNeiSpecified = true;
			}
		}

		/// <summary>
		/// Setting DatoSendt, even to the value already seeded by the constructor, is what makes
		/// the element appear in the output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime DatoSendt
		{
			get
			{
				return this.__DatoSendt;
			}
			set
			{
				this.__DatoSendt = value;
				this.__DatoSendtSpecified = true;
			}
		}

		/// <summary>
		/// Seeds __DatoSendt with the local current time without setting __DatoSendtSpecified, so
		/// the seed is visible only through the DatoSendt getter. During deserialization,
		/// XmlSerializer runs this constructor first and overwrites the field only if the element
		/// is present.
		/// </summary>
		public SendtDokument() 
		{
			this.__DatoSendt = System.DateTime.Now;
		}
	}

	/// <summary>
	/// Carries a CS status element, two optional booleans, each with its own flag, and an optional
	/// nested Foresporsel.
	/// </summary>
	[System.SerializableAttribute(), System.Xml.Serialization.XmlRootAttribute(ElementName = "InformasjonOmForsendelsen", IsNullable = false)]
	public class InformasjonOmForsendelsen
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "Forsendelsesstatus", IsNullable = false, Type = typeof(Messages.Kith.XmlClasses.CS), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __Forsendelsesstatus;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "ForbeholdOmVideresending", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __ForbeholdOmVideresending;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ForbeholdOmVideresendingSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "SvarPaaForesporsel", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __SvarPaaForesporsel;

		/// <summary>
		/// Same role as __ForbeholdOmVideresendingSpecified. The attribute order differs, but the
		/// order of attributes has no effect.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __SvarPaaForesporselSpecified;

		/// <summary>
		/// The nested object is written under element name Foresporsel, and null omits it. The
		/// XmlRoot attribute on the Foresporsel class applies only when that class is serialized on
		/// its own.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "Foresporsel", IsNullable = false, Type = typeof(Foresporsel), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Foresporsel __Foresporsel;

		/// <summary>
		/// Setting it raises __ForbeholdOmVideresendingSpecified, so the element is written from
		/// then on.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ForbeholdOmVideresending
		{
			get
			{
				return this.__ForbeholdOmVideresending;
			}
			set
			{
				this.__ForbeholdOmVideresending = value;
				this.__ForbeholdOmVideresendingSpecified = true;
			}
		}

		/// <summary>
		/// Setting it raises __SvarPaaForesporselSpecified. Reading it never changes the flag.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SvarPaaForesporsel
		{
			get
			{
				return this.__SvarPaaForesporsel;
			}
			set
			{
				this.__SvarPaaForesporsel = value;
				this.__SvarPaaForesporselSpecified = true;
			}
		}
	}

	/// <summary>
	/// Holds CV and CS coded elements, free-text strings, a reference id, and a date range whose
	/// two ends are each optional.
	/// </summary>
	[System.SerializableAttribute(), System.Xml.Serialization.XmlRootAttribute(ElementName = "Foresporsel", IsNullable = false)]
	public class Foresporsel
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "TypeForesp", IsNullable = false, Type = typeof(Messages.Kith.XmlClasses.CV), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CV __TypeForesp;

		/// <summary>
		/// The XML element is named Formål, spelled with å, while the field name uses aa. Documents
		/// must use the element name.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "Formål", IsNullable = false, Type = typeof(Messages.Kith.XmlClasses.CV), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CV __Formaal;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "Hastegrad", IsNullable = false, Type = typeof(Messages.Kith.XmlClasses.CS), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __Hastegrad;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "TypeJournalinfo", IsNullable = false, Type = typeof(Messages.Kith.XmlClasses.CV), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CV __TypeJournalinfo;

		/// <summary>
		/// Reference-typed, so it needs no Specified flag: null already suppresses the element.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "Sporsmal", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __Sporsmal;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "Begrunnelse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __Begrunnelse;

		/// <summary>
		/// Written as xs:date, so only the date part of FraDato reaches the XML.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "FraDato", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
		public System.DateTime __FraDato;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __FraDatoSpecified;

		/// <summary>
		/// Same date-only output as __FraDato, with its own independent presence flag.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "TilDato", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
		public System.DateTime __TilDato;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __TilDatoSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "RefDokIdForesp", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __RefDokIdForesp;

		/// <summary>
		/// Plain pass-through to __Sporsmal; assigning null removes the element from later output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Sporsmal
		{
			get
			{
				return this.__Sporsmal;
			}
			set
			{
				this.__Sporsmal = value;
			}
		}

		/// <summary>
		/// Plain pass-through to __Begrunnelse, with the same null rule.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Begrunnelse
		{
			get
			{
				return this.__Begrunnelse;
			}
			set
			{
				this.__Begrunnelse = value;
			}
		}

		/// <summary>
		/// Raises __FraDatoSpecified on every assignment, so only dates set through this property
		/// or by deserialization are written.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime FraDato
		{
			get
			{
				return this.__FraDato;
			}
			set
			{
				this.__FraDato = value;
				this.__FraDatoSpecified = true;
			}
		}

		/// <summary>
		/// Set independently of FraDato; nothing in this class relates the two dates to each other.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime TilDato
		{
			get
			{
				return this.__TilDato;
			}
			set
			{
				this.__TilDato = value;
				this.__TilDatoSpecified = true;
			}
		}

		/// <summary>
		/// Pass-through to __RefDokIdForesp; a null value omits the element.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string RefDokIdForesp
		{
			get
			{
				return this.__RefDokIdForesp;
			}
			set
			{
				this.__RefDokIdForesp = value;
			}
		}

		/// <summary>
		/// Both dates start at the local current time, read at two separate moments, so they can
		/// differ slightly. Neither is serialized until its property, or XmlSerializer while
		/// reading, raises its flag.
		/// </summary>
		public Foresporsel()
		{
			this.__FraDato = System.DateTime.Now;
			this.__TilDato = System.DateTime.Now;
		}
	}

	/// <summary>
	/// Typed list of AnbefaltVidereTiltak elements with the usual typed Add, Insert, Remove and
	/// indexer.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class AnbefaltVidereTiltakCollection : System.Collections.ArrayList
	{
		public new AnbefaltVidereTiltak Add(AnbefaltVidereTiltak obj)
		{
			base.Add(obj);
			return obj;
		}

		public AnbefaltVidereTiltak Add()
		{
			// Creates, appends and returns a new AnbefaltVidereTiltak.
			return this.Add(new AnbefaltVidereTiltak());
		}

		public void Insert(int index, AnbefaltVidereTiltak obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(AnbefaltVidereTiltak obj)
		{
			base.Remove(obj);
		}

		public new AnbefaltVidereTiltak this[int index]
		{
			get
			{
				return (AnbefaltVidereTiltak)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Typed list of GenereltJournalnotat items from the EPJ.EPJJournalnotat XmlClasses namespace,
	/// referenced by full name in each member.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class GenereltJournalnotatCollection : System.Collections.ArrayList
	{
		public new Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat Add(Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat obj)
		{
			base.Add(obj);
			return obj;
		}

		public Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat Add()
		{
			// Relies on GenereltJournalnotat having an accessible parameterless constructor.
			return this.Add(new Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat());
		}

		public void Insert(int index, Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat obj)
		{
			base.Remove(obj);
		}

		public new Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat this[int index]
		{
			get
			{
				return (Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Typed list of TidsperiodeDiagnose elements, same ArrayList pattern.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class TidsperiodeDiagnoseCollection : System.Collections.ArrayList
	{
		public new TidsperiodeDiagnose Add(TidsperiodeDiagnose obj)
		{
			base.Add(obj);
			return obj;
		}

		public TidsperiodeDiagnose Add()
		{
			return this.Add(new TidsperiodeDiagnose());
		}

		public void Insert(int index, TidsperiodeDiagnose obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// No effect if the element is not in the list.
		/// </summary>
		public void Remove(TidsperiodeDiagnose obj)
		{
			base.Remove(obj);
		}

		public new TidsperiodeDiagnose this[int index]
		{
			get
			{
				return (TidsperiodeDiagnose)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Typed list of InformasjonGitt elements.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class InformasjonGittCollection : System.Collections.ArrayList
	{
		public new InformasjonGitt Add(InformasjonGitt obj)
		{
			base.Add(obj);
			return obj;
		}

		public InformasjonGitt Add()
		{
			return this.Add(new InformasjonGitt());
		}

		public void Insert(int index, InformasjonGitt obj)
		{
			// Index must be within 0 to Count inclusive, as for ArrayList.Insert.
			base.Insert(index, obj);
		}

		public void Remove(InformasjonGitt obj)
		{
			base.Remove(obj);
		}

		public new InformasjonGitt this[int index]
		{
			get
			{
				return (InformasjonGitt)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Typed list of KartlagtFunksjon elements.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class KartlagtFunksjonCollection : System.Collections.ArrayList
	{
		public new KartlagtFunksjon Add(KartlagtFunksjon obj)
		{
			base.Add(obj);
			return obj;
		}

		public KartlagtFunksjon Add()
		{
			return this.Add(new KartlagtFunksjon());
		}

		public void Insert(int index, KartlagtFunksjon obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(KartlagtFunksjon obj)
		{
			base.Remove(obj);
		}

		public new KartlagtFunksjon this[int index]
		{
			get
			{
				// The typed getter throws for an index outside 0 to Count minus 1.
				return (KartlagtFunksjon)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
	
	/// <summary>
	/// Untyped, like CVCollection: elements are plain objects with no typed overloads.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class TiltaksbeskrivelseCollection : System.Collections.ArrayList
	{
	}

	/// <summary>
	/// Untyped ArrayList subclass; any object can be stored and must be cast on retrieval.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class MedisinskDiagnoseCollection : System.Collections.ArrayList
	{
	}

	/// <summary>
	/// Untyped ArrayList subclass with no members of its own.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class FasteHjelpemidlerCollection : System.Collections.ArrayList
	{
	}

	/// <summary>
	/// Untyped ArrayList subclass; it inherits every ArrayList behaviour unchanged.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class ReservasjonOnskeCollection : System.Collections.ArrayList
	{
	}

	/// <summary>
	/// Untyped ArrayList subclass, like the other empty collections in this namespace.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class GjennomforingAvTiltakCollection : System.Collections.ArrayList
	{
	}

	/// <summary>
	/// Untyped ArrayList subclass; no casting or type checks are added.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class IverksatteTiltakCollection : System.Collections.ArrayList
	{
	}

	/// <summary>
	/// Holds three optional booleans, each gated by its own Specified flag, plus a free-text note
	/// that is omitted when null.
	/// </summary>
	[System.SerializableAttribute(), System.Xml.Serialization.XmlRootAttribute(ElementName = "OpplysningerTilSoknad", IsNullable = false)]
	public class OpplysningerTilSoknad
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "LegemiddellisteVedlagt", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __LegemiddellisteVedlagt;

		/// <summary>
		/// Attribute order differs from the value field above, but that has no effect; XmlIgnore
		/// keeps the flag itself out of the XML.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __LegemiddellisteVedlagtSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "EgensoknadSendt", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __EgensoknadSendt;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __EgensoknadSendtSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "LegemidlerMedPasienten", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		public bool __LegemidlerMedPasienten;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __LegemidlerMedPasientenSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __Merknad;

		/// <summary>
		/// Setting it raises __LegemiddellisteVedlagtSpecified, so false is also written once
		/// assigned.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool LegemiddellisteVedlagt
		{
			get
			{
				return this.__LegemiddellisteVedlagt;
			}
			set
			{
				this.__LegemiddellisteVedlagt = value;
				this.__LegemiddellisteVedlagtSpecified = true;
			}
		}

		/// <summary>
		/// Setting it raises __EgensoknadSendtSpecified; the raw field alone does not make the
		/// element appear.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EgensoknadSendt
		{
			get
			{
				return this.__EgensoknadSendt;
			}
			set
			{
				this.__EgensoknadSendt = value;
				this.__EgensoknadSendtSpecified = true;
			}
		}

		/// <summary>
		/// Setting it raises __LegemidlerMedPasientenSpecified, so the element is written after any
		/// assignment.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool LegemidlerMedPasienten
		{
			get
			{
				return this.__LegemidlerMedPasienten;
			}
			set
			{
				this.__LegemidlerMedPasienten = value;
				this.__LegemidlerMedPasientenSpecified = true;
			}
		}

		/// <summary>
		/// Pass-through to __Merknad; a string needs no presence flag because null already omits
		/// the element.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Merknad
		{
			get
			{
				return this.__Merknad;
			}
			set
			{
				this.__Merknad = value;
			}
		}
	}
}
