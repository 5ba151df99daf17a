/*
 * Gives each repeating element of the Epikrise XML classes a typed list: every class here wraps
 * System.Collections.ArrayList and hides Add, Insert and the indexer with versions that take or
 * return one item type. Owning classes such as ServReq and ServRprt keep these lists in fields
 * marked XmlElement with the item type, so the serializer writes each item as a sibling element
 * with no wrapper around them. The typed members hide the base ones with new rather than
 * overriding them. Code that reaches a list through an ArrayList or IList reference therefore
 * calls the untyped base members and can store any object. All sixteen classes follow one pattern,
 * so a change to one usually belongs in all of them.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	#region HCPersonCollection class
    /// <summary>
    /// List of HCPerson items. Serializable lets runtime serialization copy it, and EditorBrowsable
    /// Advanced can keep it out of the default code-completion list.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class HCPersonCollection : System.Collections.ArrayList 
    {
        /// <summary>
        /// Hides ArrayList.Add(object), which returns the new index, and returns the item itself so
        /// a caller can add it and keep a reference in one expression. Duplicates are allowed, and
        /// a null argument is stored as a null entry and returned.
        /// </summary>
        public new HCPerson Add( HCPerson obj )
        {
            base.Add( obj );
            return obj;
        }
        /// <summary>
        /// Appends a new HCPerson built with its parameterless constructor and hands it back, so
        /// the caller fills in its fields after it is already in the list. On an empty list it
        /// lands at index 0 and Count becomes 1.
        /// </summary>
        public HCPerson Add()
        {
            return this.Add( new HCPerson() );
        }
        /// <summary>
        /// Index may run from 0 to Count inclusive, where Count appends at the end. Anything
        /// outside that range throws ArgumentOutOfRangeException from ArrayList, and later items
        /// shift up by one.
        /// </summary>
        public new void Insert( int index, HCPerson obj )
        { base.Insert( index, obj ); }

        /// <summary>
        /// Not marked new because it overloads ArrayList.Remove(object) rather than hiding it. It
        /// removes only the first entry equal to obj and does nothing if none matches.
        /// </summary>
        public void Remove( HCPerson obj )
        { base.Remove( obj ); }

        /// <summary>
        /// Typed indexer hiding ArrayList's object indexer. Valid indexes are 0 to Count - 1, and
        /// any other index throws ArgumentOutOfRangeException.
        /// </summary>
        public new HCPerson this[ int index ]
        {
            // The cast throws InvalidCastException if something other than an HCPerson was stored
            // through the base ArrayList members. A null entry comes back as null.
            get { return (HCPerson)base[ index ]; }
            // Replaces the entry in place. Because the value is typed, only an HCPerson or null
            // can be stored this way.
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region RefDocCollection class
    /// <summary>
    /// Typed list of RefDoc items. ServRprt keeps its repeated RefDoc elements in one of these.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class RefDocCollection : System.Collections.ArrayList 
    {
        public new RefDoc Add( RefDoc obj )
        {
            base.Add( obj );
            return obj;
        }
        public RefDoc Add()
        {
            // Example: on a list holding two RefDoc items this appends a third at index 2 and
            // returns that new object.
            return this.Add( new RefDoc() );
        }
        public new void Insert( int index, RefDoc obj )
        { base.Insert( index, obj ); }

        /// <summary>
        /// Example: with [a, b, a], Remove(a) leaves [b, a], because only the first match goes.
        /// </summary>
        public void Remove( RefDoc obj )
        { base.Remove( obj ); }

        public new RefDoc this[ int index ]
        {
            get { return (RefDoc)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region CommentCollection class
    /// <summary>
    /// Typed list of Comment items with the same add, insert, remove and index rules as
    /// HCPersonCollection.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class CommentCollection : System.Collections.ArrayList 
    {
        public new Comment Add( Comment obj )
        {
            base.Add( obj );
            return obj;
        }
        public Comment Add()
        {
            return this.Add( new Comment() );
        }
        public new void Insert( int index, Comment obj )
        { base.Insert( index, obj ); }

        public void Remove( Comment obj )
        { base.Remove( obj ); }

        public new Comment this[ int index ]
        {
            get { return (Comment)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region InfItemCollection class
    /// <summary>
    /// Typed list of InfItem items, built on the same ArrayList pattern.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class InfItemCollection : System.Collections.ArrayList 
    {
        public new InfItem Add( InfItem obj )
        {
            base.Add( obj );
            return obj;
        }
        public InfItem Add()
        {
            return this.Add( new InfItem() );
        }
        public new void Insert( int index, InfItem obj )
        { base.Insert( index, obj ); }

        public void Remove( InfItem obj )
        { base.Remove( obj ); }

        public new InfItem this[ int index ]
        {
            // Example: with Count 3, this[2] is the last item and this[3] throws
            // ArgumentOutOfRangeException.
            get { return (InfItem)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region CodedCommentCollection class
    /// <summary>
    /// Typed list of CodedComment items, built on the same ArrayList pattern.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class CodedCommentCollection : System.Collections.ArrayList 
    {
        public new CodedComment Add( CodedComment obj )
        {
            base.Add( obj );
            return obj;
        }
        public CodedComment Add()
        {
            return this.Add( new CodedComment() );
        }
        public new void Insert( int index, CodedComment obj )
        { base.Insert( index, obj ); }

        public void Remove( CodedComment obj )
        { base.Remove( obj ); }

        public new CodedComment this[ int index ]
        {
            get { return (CodedComment)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region DeptCollection class
    /// <summary>
    /// Typed list of Dept items, built on the same ArrayList pattern.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class DeptCollection : System.Collections.ArrayList 
    {
        public new Dept Add( Dept obj )
        {
            base.Add( obj );
            return obj;
        }
        public Dept Add()
        {
            return this.Add( new Dept() );
        }
        /// <summary>
        /// Example: Insert(0, d) on [a, b] gives [d, a, b], and Insert(2, d) on [a, b] gives [a, b,
        /// d].
        /// </summary>
        public new void Insert( int index, Dept obj )
        { base.Insert( index, obj ); }

        public void Remove( Dept obj )
        { base.Remove( obj ); }

        public new Dept this[ int index ]
        {
            get { return (Dept)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region PatRelHCPCollection class
    /// <summary>
    /// Typed list of PatRelHCP items, built on the same ArrayList pattern.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class PatRelHCPCollection : System.Collections.ArrayList 
    {
        public new PatRelHCP Add( PatRelHCP obj )
        {
            base.Add( obj );
            return obj;
        }
        public PatRelHCP Add()
        {
            return this.Add( new PatRelHCP() );
        }
        public new void Insert( int index, PatRelHCP obj )
        { base.Insert( index, obj ); }

        public void Remove( PatRelHCP obj )
        { base.Remove( obj ); }

        public new PatRelHCP this[ int index ]
        {
            get { return (PatRelHCP)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region ReasonAsTextCollection class
    /// <summary>
    /// Typed list of ReasonAsText items. ServReq holds one for its repeated ReasonAsText elements.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class ReasonAsTextCollection : System.Collections.ArrayList 
    {
        public new ReasonAsText Add( ReasonAsText obj )
        {
            base.Add( obj );
            return obj;
        }
        public ReasonAsText Add()
        {
            return this.Add( new ReasonAsText() );
        }
        public new void Insert( int index, ReasonAsText obj )
        { base.Insert( index, obj ); }

        public void Remove( ReasonAsText obj )
        { base.Remove( obj ); }

        public new ReasonAsText this[ int index ]
        {
            get { return (ReasonAsText)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region DiagnosisCollection class
    /// <summary>
    /// Typed list of Diagnosis items. ServReq holds one for its repeated Diagnosis elements.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class DiagnosisCollection : System.Collections.ArrayList 
    {
        public new Diagnosis Add( Diagnosis obj )
        {
            base.Add( obj );
            return obj;
        }
        public Diagnosis Add()
        {
            return this.Add( new Diagnosis() );
        }
        public new void Insert( int index, Diagnosis obj )
        { base.Insert( index, obj ); }

        public void Remove( Diagnosis obj )
        { base.Remove( obj ); }

        public new Diagnosis this[ int index ]
        {
            get { return (Diagnosis)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region CopyDestRoleCollection class
    /// <summary>
    /// Typed list of CopyDestRole items, built on the same ArrayList pattern.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class CopyDestRoleCollection : System.Collections.ArrayList 
    {
        public new CopyDestRole Add( CopyDestRole obj )
        {
            base.Add( obj );
            return obj;
        }
        public CopyDestRole Add()
        {
            return this.Add( new CopyDestRole() );
        }
        public new void Insert( int index, CopyDestRole obj )
        { base.Insert( index, obj ); }

        public void Remove( CopyDestRole obj )
        { base.Remove( obj ); }

        public new CopyDestRole this[ int index ]
        {
            get { return (CopyDestRole)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region PatientRelPartyCollection class
    /// <summary>
    /// Typed list of PatientRelParty items, built on the same ArrayList pattern.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class PatientRelPartyCollection : System.Collections.ArrayList 
    {
        public new PatientRelParty Add( PatientRelParty obj )
        {
            base.Add( obj );
            return obj;
        }
        public PatientRelParty Add()
        {
            return this.Add( new PatientRelParty() );
        }
        public new void Insert( int index, PatientRelParty obj )
        { base.Insert( index, obj ); }

        public void Remove( PatientRelParty obj )
        { base.Remove( obj ); }

        public new PatientRelParty this[ int index ]
        {
            get { return (PatientRelParty)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region CVCollection class
    /// <summary>
    /// Typed list whose items are the CV type from the Kith XmlClasses namespace. The fully
    /// qualified name picks that type, which TransportArr also uses for its TransportRequirement
    /// field.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class CVCollection : System.Collections.ArrayList 
    {
        public new Messages.Kith.XmlClasses.CV Add( Messages.Kith.XmlClasses.CV obj )
        {
            base.Add( obj );
            return obj;
        }
        public Messages.Kith.XmlClasses.CV Add()
        {
            return this.Add( new Messages.Kith.XmlClasses.CV() );
        }
        public new void Insert( int index, Messages.Kith.XmlClasses.CV obj )
        { base.Insert( index, obj ); }

        public void Remove( Messages.Kith.XmlClasses.CV obj )
        { base.Remove( obj ); }

        public new Messages.Kith.XmlClasses.CV this[ int index ]
        {
            get { return (Messages.Kith.XmlClasses.CV)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region EventCollection class
    /// <summary>
    /// Typed list of Event items. ServRprt holds one for its repeated Event elements.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class EventCollection : System.Collections.ArrayList 
    {
        public new Event Add( Event obj )
        {
            base.Add( obj );
            return obj;
        }
        public Event Add()
        {
            return this.Add( new Event() );
        }
        public new void Insert( int index, Event obj )
        { base.Insert( index, obj ); }

        public void Remove( Event obj )
        { base.Remove( obj ); }

        public new Event this[ int index ]
        {
            get { return (Event)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region RelServProviderCollection class
    /// <summary>
    /// Typed list of RelServProvider items. ServRprt holds one for its repeated RelServProvider
    /// elements.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class RelServProviderCollection : System.Collections.ArrayList 
    {
        public new RelServProvider Add( RelServProvider obj )
        {
            base.Add( obj );
            return obj;
        }
        public RelServProvider Add()
        {
            return this.Add( new RelServProvider() );
        }
        public new void Insert( int index, RelServProvider obj )
        { base.Insert( index, obj ); }

        public void Remove( RelServProvider obj )
        { base.Remove( obj ); }

        public new RelServProvider this[ int index ]
        {
            get { return (RelServProvider)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region ServReqCollection class
    /// <summary>
    /// Typed list of ServReq items. ServRprt holds one, and each ServReq in it carries its own
    /// ReasonAsText and Diagnosis lists.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class ServReqCollection : System.Collections.ArrayList 
    {
        public new ServReq Add( ServReq obj )
        {
            base.Add( obj );
            return obj;
        }
        public ServReq Add()
        {
            // The new ServReq starts with null ReasonAsText and Diagnosis lists, so the caller
            // assigns them before adding items to them.
            return this.Add( new ServReq() );
        }
        public new void Insert( int index, ServReq obj )
        { base.Insert( index, obj ); }

        public void Remove( ServReq obj )
        { base.Remove( obj ); }

        public new ServReq this[ int index ]
        {
            get { return (ServReq)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion

	#region CopyDestCollection class
    /// <summary>
    /// Typed list of CopyDest items. ServRprt holds one for its repeated CopyDest elements.
    /// </summary>
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public class CopyDestCollection : System.Collections.ArrayList 
    {
        public new CopyDest Add( CopyDest obj )
        {
            base.Add( obj );
            return obj;
        }
        public CopyDest Add()
        {
            return this.Add( new CopyDest() );
        }
        public new void Insert( int index, CopyDest obj )
        { base.Insert( index, obj ); }

        public void Remove( CopyDest obj )
        { base.Remove( obj ); }

        public new CopyDest this[ int index ]
        {
            get { return (CopyDest)base[ index ]; }
            set { base[ index ] = value; }
        }
    }
	#endregion
}
