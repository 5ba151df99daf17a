/*
 * Builds and reads a code-list response message around one KodeverkResponse root, which is either
 * newly constructed or deserialized from a stream with optional schema validation. The Add methods
 * append entries to per-category lists on that root and create each list when it is null. The
 * Fylke, Kommune, Bydel, Poststed and Kjonn lists hold CS items, and the other lists hold CV
 * items. The GetNext methods return one entry per call through the base GetNext helper, and report
 * false only when the list is null. Every Add and GetNext call first pushes the root onto the
 * shared TargetStack through PushKodeverkResponse.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse
{
    #region Using Directives

    using System;
    using System.Xml;
    using System.IO;
    using System.Collections;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Xml.Schema;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    

    #endregion

    public class SysvakKodeverkResponseHandler :
        SysvakHandlerBase,
        ISysvakKodeverkResponse
    {
        /// <summary>
        /// The single message root that every method reads or changes. It is readonly, so it is set
        /// only in a constructor, and both constructors assign it.
        /// </summary>
        readonly Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse _KodeverkResponse;

        /// <summary>
        /// Starts a message for building from a newly constructed root. The Add methods then create
        /// each list on first use when it is null.
        /// </summary>
        public SysvakKodeverkResponseHandler()
        {
            _KodeverkResponse = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse();
        }

        /// <summary>
        /// Create a new instance of the message handler by reading the xml message from a stream.
        /// </summary>
        /// <param name="xmlStream">The stream which contains the XML Message</param>
        /// <param name="verifySchema">Specify that the message shall be verified against the message schema wile importing it.</param>
        public SysvakKodeverkResponseHandler(Stream xmlStream, bool verifySchema)
            :
            base()
        {
            // If deserialization yields null, the PushKodeverkResponse call below throws
            // MandatoryTagMissingException. So a handler that constructs successfully has a
            // non-null root, and that root is already on TargetStack.
            _KodeverkResponse = DeserializeMessage<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse>(xmlStream, verifySchema);
            PushKodeverkResponse();
        }

        /// <summary>
        /// Copies the whole buffer of the given MemoryStream into the named file, whatever the
        /// stream's Position is. FileMode.Create replaces any existing file contents. The handler's
        /// own message is not used here, so the stream must already hold the bytes to write.
        /// </summary>
        public void WriteToFile(MemoryStream stream, string filename)
        {
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                stream.WriteTo(fs);
                // Flushes before the using block disposes the FileStream, which closes the file.
                fs.Flush();
            }
        }





        /// <summary>
        /// Shared by every Add and GetNext method: it checks that the root is present, pushes it
        /// onto TargetStack and returns it. It does not clear the stack first, unlike
        /// TargetKodeverkResponse. Example: on a handler built from a stream, one AddFylke and one
        /// GetNextFylke leave three references to the root on TargetStack, one from the constructor
        /// and one from each call.
        /// </summary>
        protected Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse PushKodeverkResponse()
        {
            if (null == _KodeverkResponse)
            {
                // A null root is reported as a missing mandatory element named KodeverkResponse
                // rather than as a null reference.
                throw new MandatoryTagMissingException("KodeverkResponse");
            }
            else
            {
                TargetStack.Push(_KodeverkResponse);
                return _KodeverkResponse;
            }
        }

        /// <summary>
        /// Exposes the same root instance that the Add and GetNext methods change, so the base
        /// class sees every entry added so far.
        /// </summary>
        protected override Object RootNode
        {
            get { return _KodeverkResponse; }
        }

        /// <summary>
        /// Builds a new XmlSchemaSet on each read, so no set is shared between callers. The
        /// XmlResourceResolver is assigned before the schema is added, so references inside that
        /// schema are resolved through it and not through the default resolver.
        /// </summary>
        protected override XmlSchemaSet  SchemaSet
        {
            get
            {
                 XmlSchemaSet schemaSet = new XmlSchemaSet();
                 schemaSet.XmlResolver = new XmlResourceResolver();
                 schemaSet.Add(Namespaces.SysvakKodeverkResponse_v10_2008_01_01 .schema);
                 return schemaSet;
            }
        }

        protected override string  SerializeToNamespace
        {
            // The XML namespace the message is serialized into.
            get { return "http://www.kith.no/xmlstds/sysvak/kodeverkresponse/2008-01-01"; }
        }

        protected override String XsltResourceName()
        {
            // No XSLT resource is named for this message type.
            return null;
        }

        protected override string SchemaLocation  
        {
            // The schema file name reported for this message. It is separate from the schema
            // object loaded in SchemaSet.
            get { return "KodeverkResponse.xsd"; }
        }


        /// <summary>
        /// Identifies this handler as the SYSVAKKODEVERKRESPONSE message type at version v10,
        /// together with MessageVersion below.
        /// </summary>
        public override MessageType MessageType
        {
            get { return MessageType.SYSVAKKODEVERKRESPONSE; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v10; }
        }

        /// <summary>
        /// Resets TargetStack so that the root is its only entry. The stack is cleared before the
        /// null check, so if the root is missing the exception leaves the stack empty.
        /// </summary>
        public void TargetKodeverkResponse()
        {
            TargetStack.Clear();
            if (null == _KodeverkResponse)
            {
                throw new MandatoryTagMissingException("KodeverkResponse");
            }
            TargetStack.Push(_KodeverkResponse);
        }

        /// <summary>
        /// Appends one CS entry built directly from the code and the name. This method does not
        /// check for duplicates, so adding the same code twice stores two entries.
        /// </summary>
        public void AddFylke(string fylkekode, string fylkenavn)
        {
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            // The list is created only when the first Fylke entry is added. Until then it stays
            // null, and GetNextFylke reports that as false.
            if (kodeverkResponse.__FylkeCollection == null)
                kodeverkResponse.__FylkeCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.CSCollection();

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cs = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS(fylkekode, fylkenavn);

            kodeverkResponse.__FylkeCollection.Add(cs);

        }

        /// <summary>
        /// Returns the next Fylke code and name. False means only that the Fylke list is null; when
        /// the list exists, the call returns true or throws, and never returns false.
        /// </summary>
        public bool GetNextFylke(out string fylkeKode, out string fylkeNavn)
        {
            //zeroise the return variable
            fylkeNavn = null;
            // Out parameters must be assigned on every path, including the early false return, so
            // both are set to null before any check.
            fylkeKode = null;

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();

            if (null == kodeverkResponse.__FylkeCollection)
                return false;

            // The enumerator comes from FylkeCollectionEnum and is passed by ref to GetNext.
            // Because it is a local variable, any new enumerator GetNext assigns to it is lost on
            // return, so progress across calls depends on the enumerator object that the property
            // returns.
            IEnumerator fylkeCollection = kodeverkResponse.FylkeCollectionEnum;

            // GetNext is called with object as its type argument and the result is cast to CS, so
            // an item of another type throws InvalidCastException here.
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cs = (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS)GetNext<object>(kodeverkResponse.__FylkeCollection, ref fylkeCollection);

            // A null from GetNext is raised as NullReferenceException rather than returned as
            // false, so a caller looping until false must also handle this exception.
            if (cs == null)
                throw new NullReferenceException("GetNext returns Null");


            // GetCSValue supplies the code and GetCSDn supplies the display name of the same
            // entry.
            fylkeKode = GetCSValue(cs);
            fylkeNavn = GetCSDn(cs);
            return true;

        }





        /// <summary>
        /// Works like AddFylke but on the Kommune list: it creates the list when it is null, then
        /// appends a CS built from the code and the name.
        /// </summary>
        public void AddKommune(string kommuneKode, string kommuneNavn)
        {
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (kodeverkResponse.__KommuneCollection == null)
                kodeverkResponse.__KommuneCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.CSCollection();

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cs = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS(kommuneKode, kommuneNavn);

            kodeverkResponse.__KommuneCollection.Add(cs);
        }

        /// <summary>
        /// Mirrors GetNextFylke for the Kommune list. It returns false only when the list is null,
        /// and throws when GetNext yields null.
        /// </summary>
        public bool GetNextKommune(out string kommuneKode, out string kommuneNavn)
        {
            //zeroise the return variable
            kommuneNavn = null;
            kommuneKode = null;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (null == kodeverkResponse.__KommuneCollection)
                return false;

            // Taken from KommuneCollectionEnum. The same rule on the by-ref local applies as in
            // GetNextFylke.
            IEnumerator kommuneCollection = kodeverkResponse.KommuneCollectionEnum;

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cs = (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS)GetNext<object>(kodeverkResponse.__KommuneCollection, ref kommuneCollection);

            if (cs == null)
                throw new NullReferenceException("GetNext returns Null");

            // The code and the name come from one CS entry through GetCSValue and GetCSDn.
            kommuneKode = GetCSValue(cs);
            kommuneNavn = GetCSDn(cs);

            return true;

        }

        /// <summary>
        /// Appends a CS made from the code and the name to the Bydel list, creating the list when
        /// it is null.
        /// </summary>
        public void AddBydel(string bydelKode, string bydeNavn)
        {
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (kodeverkResponse.__BydelCollection == null)
                kodeverkResponse.__BydelCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.CSCollection();

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cs = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS(bydelKode, bydeNavn);

            kodeverkResponse.__BydelCollection.Add(cs);
        }

        /// <summary>
        /// Reads the next Bydel entry through its own enumerator property. It returns false only
        /// when the Bydel list is null.
        /// </summary>
        public bool GetNextBydel(out string bydelKode, out string bydeNavn)
        {
            //zeroise the return variable
            bydeNavn = null;
            bydelKode = null;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (null == kodeverkResponse.__BydelCollection)
                return false;

            IEnumerator bydelCollection = kodeverkResponse.BydelCollectionEnum;

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cs = (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS)GetNext<object>(kodeverkResponse.__BydelCollection, ref bydelCollection);

            if (cs == null)
                throw new NullReferenceException("GetNext returns Null");

            // The name is read before the code here. The order has no effect because both come
            // from the same entry.
            bydeNavn = GetCSDn(cs);
            bydelKode = GetCSValue(cs);

            return true;

        }


        /// <summary>
        /// Appends a CS made from the code and the name to the Poststed list, creating the list on
        /// first use.
        /// </summary>
        public void AddPoststed(string poststedKode, string poststedNavn)
        {
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (kodeverkResponse.__PoststedCollection == null)
                kodeverkResponse.__PoststedCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.CSCollection();

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cs = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS(poststedKode, poststedNavn);

            kodeverkResponse.__PoststedCollection.Add(cs);

        }

        /// <summary>
        /// Reads the next Poststed code and name. A null list gives false, and a null from GetNext
        /// gives NullReferenceException.
        /// </summary>
        public bool GetNextPoststed(out string poststedKode, out string poststedNavn)
        {
            //zeroise the return variable
            poststedNavn = null;
            poststedKode = null;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (null == kodeverkResponse.__PoststedCollection)
                return false;

            // Taken from PoststedCollectionEnum and passed by ref. As in the other readers,
            // reassignment by GetNext does not outlive this call.
            IEnumerator poststedCollection = kodeverkResponse.PoststedCollectionEnum;

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cs = (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS)GetNext<object>(kodeverkResponse.__PoststedCollection, ref poststedCollection);

            if (cs == null)
                throw new NullReferenceException("GetNext returns Null");


            poststedKode = GetCSValue(cs);
            poststedNavn = GetCSDn(cs);

            return true;
        }

        /// <summary>
        /// Unlike the other CS lists, the entry is built by GetCS from a fixed KithCode constant
        /// and the given value. Only a value is supplied here; no name is passed.
        /// </summary>
        public void AddKjonn(string kjonn)
        {

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (kodeverkResponse.__KjonnCollection == null)
            {
                kodeverkResponse.__KjonnCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.CSCollection();
            }


            // The code system comes from MessageCode.KithCode, so a caller cannot choose it for
            // Kjonn entries.
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cs = GetCS(MessageCode.KithCode.code_3101_Kjonn, kjonn);

            kodeverkResponse.__KjonnCollection.Add(cs);

        }

        /// <summary>
        /// Returns only the value of the next Kjonn entry, which matches AddKjonn taking a value
        /// alone.
        /// </summary>
        public bool GetNextKjonn(out string kjonn)
        {
            //zeroise the return variable
            kjonn = null;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (null == kodeverkResponse.__KjonnCollection)
                return false;

            // Taken from KjonnCollectionEnum. Progress between calls rests on that enumerator
            // object, because the local is dropped on return.
            IEnumerator kjonnCollection = kodeverkResponse.KjonnCollectionEnum;

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS cs = (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS)GetNext<object>(kodeverkResponse.__KjonnCollection, ref kjonnCollection);

            if (cs == null)
                throw new NullReferenceException("GetNext returns Null");


            // Only GetCSValue is read; any display name on the entry is not returned.
            kjonn = GetCSValue(cs);

            return true;

        }

        #region PersonTypeId
        /// <summary>
        /// Appends a CV entry to the PersonTypeId list, creating the list on first use. GetCV
        /// receives the code system first and the id second, which is the reverse of this method's
        /// parameter order.
        /// </summary>
        public void AddPersonTypeId(string typeId, string typeIdKodeverk )
        {

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (kodeverkResponse.__PersonTypeIdCollection == null)
            {
                kodeverkResponse.__PersonTypeIdCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.CVCollection();
            }

            

            // The argument order is the code system, then the id; GetNextPersonTypeId reads them
            // back from __S and __V.
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetCV(typeIdKodeverk, typeId);

            kodeverkResponse.__PersonTypeIdCollection.Add(cv);

        }

        /// <summary>
        /// Reads the next PersonTypeId entry, taking the id from __V and the code system from __S.
        /// It returns false only when the list is null.
        /// </summary>
        public bool GetNextPersonTypeId(out string typeId, out string typeIdKodeverk)
        {
            //zeroise the return variable
            typeId = null;
            typeIdKodeverk = null;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (null == kodeverkResponse.__PersonTypeIdCollection)
                return false;

            IEnumerator personTypeIdCollection = kodeverkResponse.PersonTypeIdCollectionEnum;

            // GetNext is called with CV as its type argument, so no cast is written, unlike the CS
            // readers that pass object and cast.
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetNext<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV>(kodeverkResponse.__PersonTypeIdCollection, ref personTypeIdCollection);

            // A null entry is raised as an exception, not reported as false.
            if (cv == null)
                throw new NullReferenceException("GetNext returns Null");


            typeId = cv.__V;
            typeIdKodeverk = cv.__S;
            return true;

        }
        #endregion

        #region VaksinandDokumentasjonTypeId
        /// <summary>
        /// Appends a CV to the VaksinandDokumentasjonTypeId list, creating the list when it is
        /// null. GetCV gets the code system first and the id second.
        /// </summary>
        public void AddVaksinandDokumentasjonTypeId(string typeId, string typeIdKodeverk)
        {

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (kodeverkResponse.__VaksinandDokumentasjonTypeIdCollection == null)
            {
                kodeverkResponse.__VaksinandDokumentasjonTypeIdCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.CVCollection();
            }



            // The arguments are passed in reverse order to the method's parameters: typeIdKodeverk
            // first, then typeId.
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetCV(typeIdKodeverk, typeId);

            kodeverkResponse.__VaksinandDokumentasjonTypeIdCollection.Add(cv);

        }

        /// <summary>
        /// Reads the next VaksinandDokumentasjonTypeId entry as an id from __V and a code system
        /// from __S. False means the list is null.
        /// </summary>
        public bool GetNextVaksinandDokumentasjonTypeId(out string typeId, out string typeIdKodeverk)
        {
            //zeroise the return variable
            typeId = null;
            typeIdKodeverk = null;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (null == kodeverkResponse.__VaksinandDokumentasjonTypeIdCollection)
                return false;

            // Taken from VaksinandDokumentasjonTypeIdCollectionEnum and passed by ref. Any
            // replacement GetNext assigns is lost on return.
            IEnumerator vaksinandDokumentasjonTypeIdCollection = kodeverkResponse.VaksinandDokumentasjonTypeIdCollectionEnum;

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetNext<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV>(kodeverkResponse.__VaksinandDokumentasjonTypeIdCollection, ref vaksinandDokumentasjonTypeIdCollection);

            if (cv == null)
                throw new NullReferenceException("GetNext returns Null");


            // The same mapping as the other CV readers: __V goes to typeId and __S goes to
            // typeIdKodeverk.
            typeId = cv.__V;
            typeIdKodeverk = cv.__S;
            return true;

        }
        #endregion

        #region HelseenhetTypeId
        /// <summary>
        /// Appends a CV to the HelseenhetTypeId list, creating the list on first use. GetCV takes
        /// the code system before the id.
        /// </summary>
        public void AddHelseenhetTypeId(string typeId, string typeIdKodeverk)
        {

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (kodeverkResponse.__HelseenhetTypeIdCollection == null)
            {
                kodeverkResponse.__HelseenhetTypeIdCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.CVCollection();
            }



            // typeIdKodeverk is passed first and typeId second, matching the other CV Add methods.
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetCV(typeIdKodeverk, typeId);

            kodeverkResponse.__HelseenhetTypeIdCollection.Add(cv);

        }

        /// <summary>
        /// Reads the next HelseenhetTypeId entry. It returns false only when the list is null, and
        /// throws when GetNext yields null.
        /// </summary>
        public bool GetNextHelseenhetTypeId(out string typeId, out string typeIdKodeverk)
        {
            //zeroise the return variable
            typeId = null;
            typeIdKodeverk = null;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (null == kodeverkResponse.__HelseenhetTypeIdCollection)
                return false;

            // Taken from HelseenhetTypeIdCollectionEnum; progress across calls rests on the object
            // that property returns.
            IEnumerator helseenhetTypeIdCollection = kodeverkResponse.HelseenhetTypeIdCollectionEnum;

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetNext<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV>(kodeverkResponse.__HelseenhetTypeIdCollection, ref helseenhetTypeIdCollection);

            if (cv == null)
                throw new NullReferenceException("GetNext returns Null");


            typeId = cv.__V;
            typeIdKodeverk = cv.__S;
            return true;

        }
        #endregion

        #region VaksinasjonDokumentasjonTypeId
        /// <summary>
        /// Appends a CV to the VaksinasjonDokumentasjonTypeId list, creating the list when it is
        /// null. The code system goes to GetCV first, then the id.
        /// </summary>
        public void AddVaksinasjonDokumentasjonTypeId(string typeId, string typeIdKodeverk)
        {

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (kodeverkResponse.__VaksinasjonDokumentasjonTypeIdCollection == null)
            {
                kodeverkResponse.__VaksinasjonDokumentasjonTypeIdCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.CVCollection();
            }



            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetCV(typeIdKodeverk, typeId);

            kodeverkResponse.__VaksinasjonDokumentasjonTypeIdCollection.Add(cv);

        }

        /// <summary>
        /// Reads the next VaksinasjonDokumentasjonTypeId entry as an id from __V and a code system
        /// from __S. False means only that the list is null.
        /// </summary>
        public bool GetNextVaksinasjonDokumentasjonTypeId(out string typeId, out string typeIdKodeverk)
        {
            //zeroise the return variable
            typeId = null;
            typeIdKodeverk = null;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (null == kodeverkResponse.__VaksinasjonDokumentasjonTypeIdCollection)
                return false;

            // Taken from VaksinasjonDokumentasjonTypeIdCollectionEnum and passed by ref to
            // GetNext.
            IEnumerator vaksinasjonDokumentasjontypeIdCollection = kodeverkResponse.VaksinasjonDokumentasjonTypeIdCollectionEnum;

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetNext<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV>(kodeverkResponse.__VaksinasjonDokumentasjonTypeIdCollection, ref vaksinasjonDokumentasjontypeIdCollection);

            // A null from GetNext becomes NullReferenceException rather than a false return.
            if (cv == null)
                throw new NullReferenceException("GetNext returns Null");


            typeId = cv.__V;
            typeIdKodeverk = cv.__S;
            return true;
        }
        #endregion

        #region Vaksine
        /// <summary>
        /// Appends a CV to the Vaksine list, creating the list on first use. GetCV receives
        /// typeIdKodeverk before typeId.
        /// </summary>
        public void AddVaksine(string typeId, string typeIdKodeverk)
        {
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (kodeverkResponse.__VaksineCollection == null)
            {
                kodeverkResponse.__VaksineCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.CVCollection();
            }



            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetCV(typeIdKodeverk, typeId);

            kodeverkResponse.__VaksineCollection.Add(cv);

        }

        /// <summary>
        /// Reads the next Vaksine entry. The id comes from __V and the code system from __S, and
        /// the call returns false only when the list is null.
        /// </summary>
        public bool GetNextVaksine(out string typeId, out string typeIdKodeverk)
        {
            //zeroise the return variable
            typeId = null;
            typeIdKodeverk = null;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (null == kodeverkResponse.__VaksineCollection)
                return false;

            // Taken from VaksineCollectionEnum; the local is dropped on return, so GetNext cannot
            // replace the enumerator for later calls.
            IEnumerator vaksineCollection = kodeverkResponse.VaksineCollectionEnum;

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetNext<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV>(kodeverkResponse.__VaksineCollection, ref vaksineCollection);

            if (cv == null)
                throw new NullReferenceException("GetNext returns Null");


            typeId = cv.__V;
            typeIdKodeverk = cv.__S;
            return true;

        }

        #endregion

        #region Preparat
        /// <summary>
        /// Appends a CV to the Preparat list, creating the list when it is null. The code system is
        /// passed to GetCV first, then the id.
        /// </summary>
        public void AddPreparat(string typeId, string typeIdKodeverk)
        {

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (kodeverkResponse.__PreparatCollection == null)
            {
                kodeverkResponse.__PreparatCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.CVCollection();
            }



            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetCV(typeIdKodeverk, typeId);

            kodeverkResponse.__PreparatCollection.Add(cv);

        }

        /// <summary>
        /// Reads the next Preparat entry as an id from __V and a code system from __S. False means
        /// the Preparat list is null.
        /// </summary>
        public bool GetNextPreparat(out string typeId, out string typeIdKodeverk)
        {
            //zeroise the return variable
            typeId = null;
            typeIdKodeverk = null;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (null == kodeverkResponse.__PreparatCollection)
                return false;

            // Taken from PreparatCollectionEnum and passed by ref; as in the other readers,
            // reassignment does not outlive the call.
            IEnumerator preparatCollection = kodeverkResponse.PreparatCollectionEnum;

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetNext<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV>(kodeverkResponse.__PreparatCollection, ref preparatCollection);

            if (cv == null)
                throw new NullReferenceException("GetNext returns Null");


            typeId = cv.__V;
            typeIdKodeverk = cv.__S;
            return true;

        }
        #endregion

        #region ArsakTilManglendeVaksinering
        /// <summary>
        /// Appends a CV to the ArsakTilManglendeVaksinering list, creating the list on first use.
        /// GetCV gets typeIdKodeverk first and typeId second.
        /// </summary>
        public void AddArsakTilManglendeVaksinering(string typeId, string typeIdKodeverk)
        {

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (kodeverkResponse.__ArsakTilManglendeVaksineringCollection == null)
            {
                kodeverkResponse.__ArsakTilManglendeVaksineringCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.CVCollection();
            }



            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetCV(typeIdKodeverk, typeId);

            kodeverkResponse.__ArsakTilManglendeVaksineringCollection.Add(cv);

        }

        /// <summary>
        /// Reads the next ArsakTilManglendeVaksinering entry. It returns false only when the list
        /// is null, and throws when GetNext yields null.
        /// </summary>
        public bool GetNextArsakTilManglendeVaksinering(out string typeId, out string typeIdKodeverk)
        {
            //zeroise the return variable
            typeId = null;
            typeIdKodeverk = null;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (null == kodeverkResponse.__ArsakTilManglendeVaksineringCollection)
                return false;

            // Taken from ArsakTilManglendeVaksineringCollectionEnum; progress between calls
            // depends on that enumerator object.
            IEnumerator arsakTilManglendeVaksineringCollection = kodeverkResponse.ArsakTilManglendeVaksineringCollectionEnum;

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetNext<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV>(kodeverkResponse.__ArsakTilManglendeVaksineringCollection, ref arsakTilManglendeVaksineringCollection);

            if (cv == null)
                throw new NullReferenceException("GetNext returns Null");


            typeId = cv.__V;
            typeIdKodeverk = cv.__S;
            return true;

        }

        #endregion

        #region Varighet
        /// <summary>
        /// Appends a CV to the Varighet list, creating the list when it is null. The code system
        /// goes to GetCV before the id.
        /// </summary>
        public void AddVarighet(string typeId, string typeIdKodeverk)
        {

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (kodeverkResponse.__VarighetCollection == null)
            {
                kodeverkResponse.__VarighetCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.CVCollection();
            }



            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetCV(typeIdKodeverk, typeId);

            kodeverkResponse.__VarighetCollection.Add(cv);

        }

        /// <summary>
        /// Reads the next Varighet entry as an id from __V and a code system from __S. False means
        /// only that the Varighet list is null.
        /// </summary>
        public bool GetNextVarighet(out string typeId, out string typeIdKodeverk)
        {
            //zeroise the return variable
            typeId = null;
            typeIdKodeverk = null;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses.KodeverkResponse kodeverkResponse = PushKodeverkResponse();
            if (null == kodeverkResponse.__VarighetCollection)
                return false;

            // Taken from VarighetCollectionEnum and passed by ref; a replacement assigned by
            // GetNext is lost when this method returns.
            IEnumerator varighetCollection = kodeverkResponse.VarighetCollectionEnum;

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV cv = GetNext<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV>(kodeverkResponse.__VarighetCollection, ref varighetCollection);

            // As in every reader here, a null entry is raised as NullReferenceException and not
            // returned as false.
            if (cv == null)
                throw new NullReferenceException("GetNext returns Null");


            typeId = cv.__V;
            typeIdKodeverk = cv.__S;
            return true;

        }

        #endregion





    }
}
