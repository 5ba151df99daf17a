/*
 * Reads and builds EPJ journal-note messages: a Notater root holding GenereltJournalnotat entries,
 * each of which holds Journaltekst items. Both constructors finish by resetting the base class's
 * target stack to the root, and the Target and Add methods then move a cursor over the tree. The
 * Add...Target methods create a child, give it metadata and a fresh GUID as its component ID, and
 * push it, so later Add and Get calls act on it. The overridden members supply the root, schema
 * set, namespaces and schema location that the base class uses for serializing and validating.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat
{
public class EPJJournalnotatHandler : EPJMessageHandler, IEPJJournalnotatHandler 
{

	//fields

	private Notater _notater ;

	//constructors

	public EPJJournalnotatHandler()
	{
		// A new root gets its fixed metadata and a random GUID as component ID, which KomponentId
		// and MessageId both return.
		_notater  = new Notater () ;
		_notater.setMetaData();
		_notater.__komponentID  =  System.Guid.NewGuid().ToString();
		PushNotater();
	}
	public EPJJournalnotatHandler(Stream xmlStream, bool verifySchema)
	{
		// If deserialization yields null, PushNotater throws MandatoryTagMissingException.
		_notater  = (Notater) this.DeserializeMessage<Notater>(xmlStream,verifySchema) ;
		PushNotater();
	}
	//properties

    protected override object RootNode
    {
        get { return _notater; }
	}
    protected override XmlSchemaSet SchemaSet
    {
        get
        {
            // A new schema set is built on every read, and the resolver loads referenced schemas
            // through Tools.XmlResourceResolver.
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            schemaSet.XmlResolver = new Tools.XmlResourceResolver();
            schemaSet.Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Namespaces.EPJJournalnotat_2008_02_20.schema);
            return schemaSet;
        }
    }
    protected override string SerializeToNamespace
    {
        get { return "http://www.kith.no/xmlstds/epj/epj2/2008-02-20" ; }
    }

    protected override string XsltResourceName()
    {
        return null;
    }

    protected override string SchemaLocation
    {
        get { return "EPJ-journalnotat-mv.xsd"; }
    }

    protected override List<KeyValuePair<string, string>> ExtraNamespaces()
    {
        // Prefix-to-namespace pairs; the epj2 entry equals SerializeToNamespace.
        List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();
        result.Add(new KeyValuePair<string, string>("kith", "http://www.kith.no/xmlstds"));
        result.Add(new KeyValuePair<string, string>("m1", "http://www.kith.no/xmlstds/epj/meta/2008-02-20"));
        result.Add(new KeyValuePair<string, string>("epj2", "http://www.kith.no/xmlstds/epj/epj2/2008-02-20"));
        
        return result;
    }

	//methods

	private void PushNotater()
	{
		// The stack is cleared before the null check, so a failed call leaves no current target.
		TargetStack.Clear();
		if (_notater == null)
			throw new MandatoryTagMissingException("Notater");
		TargetStack.Push(_notater);
	}

	public void TargetNotater() 
	{
		PushNotater() ;
	}

	#region GenereltJournalnotatcollection methods
	public bool TargetNextGenereltJournalnotat() 
	{
		// If the cursor is still on a GenereltJournalnotat from an earlier call, it first steps
		// back to the parent, so repeated calls walk from sibling to sibling.
		StepOutIfCurrentTargetTypeOf<GenereltJournalnotat>();
		IGenereltJournalnotatCollectionParent parent = GetTarget <IGenereltJournalnotatCollectionParent>();
		// The enumerator comes from the parent's cached field, so progress carries over between
		// calls.
		System.Collections.IEnumerator enumerator = parent.GenereltJournalnotatEnum;
		return TargetNext(parent.GenereltJournalnotatCollection, ref enumerator);
	}
	public string AddNotaterTarget()
	{
		// Replaces the whole root, so anything built under the previous Notater can no longer be
		// reached from this handler.
		_notater  = new Notater () ;
		_notater.setMetaData();
		_notater.__komponentID  =  System.Guid.NewGuid().ToString();
		TargetNotater();
		return _notater.__komponentID ;
	}
	
	public string AddGenereltJournalnotatTarget() 
	{
		// The current target must implement the collection-parent interface; the collection is
		// created on first use.
		IGenereltJournalnotatCollectionParent parent = GetTarget <IGenereltJournalnotatCollectionParent>();
		if (parent.GenereltJournalnotatCollection == null)
			parent.GenereltJournalnotatCollection = new GenereltJournalnotatCollection();

		GenereltJournalnotat target = new GenereltJournalnotat ();
		target.setMetaData();
		target.__komponentID  =  System.Guid.NewGuid().ToString();
		parent.GenereltJournalnotatCollection.Add(target);
		// The new entry becomes the current target, so following AddJournaltekst calls add to it.
		PushTarget(target);
		return target.__komponentID; 
	}
	#endregion
	#region Journaltekst methods
	private static void GetJournaltekstImpl(Journaltekst p
	,out string overskriftskode
	,out string overskriftskodeKodeverk
	,out string notat
	,out string merknad)
	{
		// The base class helpers split the CV into its code value and its code system.
		overskriftskode  =MessageHandlerTargetingBase.GetCVValue(p.__Overskriftskode);
		overskriftskodeKodeverk  =  MessageHandlerTargetingBase.GetCVKodeverk(p.__Overskriftskode);
		notat=p.__Notat;
		merknad=p.__Merknad;
	}
	public void GetJournaltekst(out string overskriftskode
		,out string overskriftskodeKodeverk
		,out string notat
		,out string merknad)
	{
		IJournaltekstSingleParent parent;
		parent = this. GetTarget <IJournaltekstSingleParent>();
		GetJournaltekstImpl(parent.JournalTekst, out overskriftskode
		,out overskriftskodeKodeverk
		,out notat
		,out merknad);
	}

	public bool GetNextJournaltekst(out string overskriftskode
		,out string overskriftskodeKodeverk
		,out string notat
		,out string merknad)
	{
		// Outputs are cleared first, so a false return leaves all of them null.
		overskriftskode=null;
		overskriftskodeKodeverk=null;
		notat=null;
		merknad=null;
		IJournaltekstCollectionParent parent = GetTarget <IJournaltekstCollectionParent>();
		// Uses the parent's cached enumerator, so each call yields the next Journaltekst and
		// returns false once the list runs out.
		System.Collections.IEnumerator enumerator = parent.JournalTekstEnum;
		Journaltekst target = GetNext<Journaltekst >(parent.JournaltekstCollection , ref enumerator);
		
		if (target != null)
		{
			GetJournaltekstImpl(target, out overskriftskode
			,out overskriftskodeKodeverk
			,out notat
			,out merknad);
		}
		return target != null;
	}
	public void AddJournaltekst(string overskriftskode
		,string overskriftskodeKodeverk
		,string notat
		,string merknad) 
	{
		object parent = GetTarget(); 
		Journaltekst target = new Journaltekst () ;
		// GetCV takes the code system first and the value second, the reverse of this method's
		// parameter order.
		target.__Overskriftskode = GetCV(overskriftskodeKodeverk,overskriftskode) ;
		target.__Notat=notat;
		target.__Merknad=merknad;
		// A single-item parent is checked first and has its existing text replaced. A collection
		// parent gets the text appended, and any other target throws.
		IJournaltekstSingleParent single = parent as IJournaltekstSingleParent;
		IJournaltekstCollectionParent collection = parent as IJournaltekstCollectionParent;
		if (single != null)
		{
			single.JournalTekst = target;
		}
		else if (collection != null)
		{
			// The list is assigned through the parent's setter and the item is then added through
			// its getter, so it lands in whatever list the getter returns.
			if (collection.JournaltekstCollection == null)
				collection.JournaltekstCollection = new System.Collections.ArrayList();
			collection.JournaltekstCollection.Add (target);
		}
		else
		{
			throw new MandatoryTagMissingException("Journaltekst parent");
		}
	}
	#endregion

	public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.basiskomponenttype Basiskomponenttype
	{
		get
		{
			return _notater.basiskomponenttype;
		}
	}

	public string Komponenttype
	{
		get
		{
			return _notater.__komponenttype;
		}
	}

	public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.informasjonskategori Informasjonskategori
	{
		get
		{
			return _notater.informasjonskategori;
		}
	}

	public string KomponentId
	{
		get { return _notater.__komponentID;}
	}

	public MessageType MessageType
	{
		get { return MessageType.EPJJOURNALNOTAT;}
	}

	public MessageVersion MessageVersion
	{
		get { return MessageVersion.v10; }
	}

	public string MessageId
	{
		get { return _notater.__komponentID; }
	}

	public void Validate()
	{
		// Serializes the message with the flag set and discards the output; any exception from
		// serialization reaches the caller.
		SerializeMessage(true);
	}

}
}
