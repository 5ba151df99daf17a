/*
 * Maps the ServRprt element: codes for service type, status, priority and acknowledgement, issue
 * and approval timestamps, description and provider id strings, single Patient, ServProvider and
 * Requester elements, and repeated ServReq, Event, CopyDest, RelServProvider and RefDoc elements.
 * Each public field carries the XML mapping. The XmlIgnore properties give typed access to the
 * same fields without writing them a second time. Repeated elements can also be walked with
 * enumerators kept in the private fields at the top: CopyDest and RefDoc get theirs through
 * CollectionHelper, while Event, RelServProvider and ServReq build theirs inline.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel; // EditorBrowsable, EditorBrowsableState
using System.Collections;
using System.Xml;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	#region ServRprt class

    #pragma warning disable CS0108

    [Serializable]
    [XmlRootAttribute( ElementName = "ServRprt", IsNullable = false)]
    public class ServRprt : IPatientParent, IRequesterParent, IServProviderParent, IRelServProviderCollectionParent, IServReqCollectionParent, IEventCollectionParent

    {
	/// <summary>
	/// One cached enumerator per repeated element. The inline getters leave theirs null until their
	/// property is first read while the matching list exists.
	/// </summary>
	private IEnumerator _copyDestEnumerator;
	private IEnumerator _eventEnumerator;
	private IEnumerator _refDocEnumerator;
	private IEnumerator _relServProviderEnumerator;
	private IEnumerator _servReqEnumerator;


	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.CS), ElementName = "ServType", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.CS __ServType; 
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.TS), ElementName = "IssueDate", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.TS __IssueDate; 
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.TS), ElementName = "ApprDate", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.TS __ApprDate; 
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.CS), ElementName = "Status", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.CS __Status; 
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.CS), ElementName = "Priority", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.CS __Priority; 
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.CS), ElementName = "Ack", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.CS __Ack; 
	[XmlElement( ElementName = "MsgDescr", Form = XmlSchemaForm.Qualified, DataType = "string", IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public string __MsgDescr; 
	[XmlElement( ElementName = "ServProvId", Form = XmlSchemaForm.Qualified, DataType = "string", IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public string __ServProvId; 
	/// <summary>
	/// Like every collection field here, XmlElement with an item Type writes each entry as a
	/// sibling ServReq element with no wrapper, and a null list writes nothing.
	/// </summary>
	[XmlElement( Type = typeof(ServReq), ElementName = "ServReq", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public ServReqCollection __ServReqCollection; 
	[XmlElement( Type = typeof(Event), ElementName = "Event", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public EventCollection __EventCollection; 
	[XmlElement( Type = typeof(Patient), ElementName = "Patient", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Patient __Patient; 
	[XmlElement( Type = typeof(ServProvider), ElementName = "ServProvider", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public ServProvider __ServProvider; 
	/// <summary>
	/// CopyDest items are reachable only through this field and CopyDestEnumerator, because this
	/// class has no typed property for them.
	/// </summary>
	[XmlElement( Type = typeof(CopyDest), ElementName = "CopyDest", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public CopyDestCollection __CopyDestCollection;
	[XmlElement( Type = typeof(Requester), ElementName = "Requester", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Requester __Requester; 
	[XmlElement( Type = typeof(RelServProvider), ElementName = "RelServProvider", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public RelServProviderCollection __RelServProviderCollection;
	[XmlElement( Type = typeof(RefDoc), ElementName = "RefDoc", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public RefDocCollection __RefDocCollection; 




	[XmlIgnore]
	public IEnumerator CopyDestEnumerator
	{
		// Hands creation and caching to CollectionHelper, passing the slot by ref so the stored
		// enumerator survives between reads.
		get { return CollectionHelper.GetEnumerator( __CopyDestCollection, ref _copyDestEnumerator ); }
	}

	[XmlIgnore]
	public IEnumerator RefDocEnumerator
	{
		get { return CollectionHelper.GetEnumerator( __RefDocCollection, ref _refDocEnumerator ); }
	}


	[XmlIgnore]
	public IEnumerator EventEnumerator
	{
		get 
		{
			// No list means null rather than an empty enumerator, so callers check before calling
			// MoveNext.
			if( __EventCollection == null ) return null;
			// Created once and kept, so every later read returns the same object at its current
			// position, and a second pass must call Reset first. ArrayList enumerators throw
			// InvalidOperationException from MoveNext or Reset once the list has been changed.
			if ( _eventEnumerator == null ) _eventEnumerator = __EventCollection.GetEnumerator();
			return _eventEnumerator;
		}
	}

	[XmlIgnore]
	public EventCollection EventCollection
	{
		get{ return __EventCollection; }
		// Assigning a new list leaves _eventEnumerator untouched, so an enumerator cached earlier
		// keeps walking the earlier list.
		set{ __EventCollection = value; }
	}

	[XmlIgnore]
	public Patient Patient
	{
		get{ return __Patient; }
		set{ __Patient = value; }
	}

	[XmlIgnore]
	public IEnumerator RelServProviderEnumerator
	{
		get 
		{
			if ( __RelServProviderCollection == null ) return null;
			// Same lazy, once-only creation as EventEnumerator.
			if ( _relServProviderEnumerator == null ) _relServProviderEnumerator = __RelServProviderCollection.GetEnumerator();
			return _relServProviderEnumerator;
		}
	}

	[XmlIgnore]
	public RelServProviderCollection RelServProviderCollection
	{
		get{ return __RelServProviderCollection; }
		set{ __RelServProviderCollection = value; }
	}

	[XmlIgnore]
	public Requester Requester
	{
		get{ return __Requester; }
		set{ __Requester = value; }
	}
	
	
	[XmlIgnore]
	public ServProvider ServProvider
	{
		get{ return __ServProvider; }
		set{ __ServProvider = value; }
	}
	


	[XmlIgnore]
	public IEnumerator ServReqEnumerator
	{
		get 
		{
			if ( __ServReqCollection == null ) return null;
			// Example: with three ServReq items, one reader that calls MoveNext three times leaves
			// the cached enumerator on the last item, and the next reader of this property starts
			// from that position.
			if ( _servReqEnumerator == null ) _servReqEnumerator = __ServReqCollection.GetEnumerator();
			return _servReqEnumerator;				
		}
	}

	[XmlIgnore]
	public ServReqCollection ServReqCollection
	{
		get{ return __ServReqCollection; }
		set{ __ServReqCollection = value; }
	}
   



    }

    #pragma warning restore CS0108

    #endregion
}
