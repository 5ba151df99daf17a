/*
 * Maps message namespace URIs to what is needed to read or write a document in them: a
 * MessageType, a MessageVersion, a root type for XmlSerializer and an optional header encoding,
 * plus a parsed XSD held in each class's static schema field. The Namespaces static constructor
 * first sets up the shared reader settings and the resource assembly. It then creates one instance
 * of each registered message class, and that first instance creation runs the class's own static
 * constructor, which reads its XSD from an embedded resource. Each instance is stored in a private
 * dictionary under its Namespace lowered with ToLower. The three public lookups lower their
 * argument the same way and read that dictionary, differing in what they return and in whether an
 * unknown namespace throws or gives a sentinel, while shared schemas sit in static classes that
 * are read on demand and never registered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.BehandlerKrav.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJTilleggsinfo.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseRequest.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseResponse.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokRequest.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages
{
    /// <summary>
    /// Registry of the supported message namespaces. Each nested class pins one namespace URI to a
    /// root type, a MessageType, a MessageVersion and an embedded XSD, loaded once in its static
    /// constructor. The nested static classes hold shared schemas that other schemas import and are
    /// loaded only when first touched.
    /// </summary>
    public class Namespaces
    {
        /// <summary>
        /// One registered message namespace. The same pattern repeats for each class below:
        /// constants describe the version, the static constructor loads the embedded schema once,
        /// and RootTag binds the shared XmlClasses type to this namespace.
        /// </summary>
        public class AppRec_v1_2004_11_21 : IMessageSchema
        {
            /// <summary>
            /// A public const, so its text is copied into each calling assembly at compile time,
            /// and a change reaches those callers only when they are rebuilt. Not every class
            /// declares MIGVersion, and IMessageSchema does not expose it, so generic code holding
            /// only the interface cannot read it.
            /// </summary>
            public const string MIGVersion = "1.0 2004-11-21";
            /// <summary>
            /// Bare file name for callers. Loading goes through schemaFile, whose last segment
            /// repeats this name after the folder path, so a rename of the XSD has to change both
            /// strings.
            /// </summary>
            public const string SchemaFileName = "AppRec-v1-2004-11-21.xsd";
            /// <summary>
            /// Lowered with ToLower, this is the registry key. The lookup ignores case, but XML
            /// namespace names compare case-sensitively when XmlSerializer checks the root element,
            /// so a document whose namespace differs from this only in case is found by the lookup
            /// and can still be rejected on deserialisation.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/apprec/2004-11-21";
            /// <summary>
            /// Manifest resource name, which is the default namespace plus the folder path of the
            /// embedded file. It must match the build's resource name exactly, or the static
            /// constructor throws.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Schemas.AppRec-v1-2004-11-21.xsd";
            /// <summary>
            /// Filled once by the static constructor. Read it only after the type has been
            /// initialised, which any instance creation or non-const static access guarantees.
            /// </summary>
            public static XmlSchema schema;

            /// <summary>
            /// RootTag only adds an XmlRoot. The generated class can then stay namespace-neutral
            /// and be reused under several versions, each subclass fixing the element name and
            /// namespace XmlSerializer expects.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "AppRec", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/apprec/2004-11-21")]
// ReSharper disable InconsistentNaming
            public class RootTag : AppRec.XmlClasses.AppRec
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// GetManifestResourceStream returns null for an unknown name rather than throwing, so
            /// the null check turns that into a message naming the resource. The exception surfaces
            /// wrapped in a TypeInitializationException, and after that the type cannot be used for
            /// the rest of the application domain.
            /// </summary>
            static AppRec_v1_2004_11_21()
            {
                // Resource names are matched exactly, including case. Moving the XSD to another
                // project folder changes its resource name, and this call then returns null and
                // reaches the throw below.
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                // With no validation handler, XmlSchema.Read throws on schema errors instead of
                // reporting them, so a broken XSD stops initialisation here.
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            /// <summary>
            /// Both AppRec classes report APPREC, so a caller switching on MessageType treats them
            /// alike and must read MessageVersion to tell them apart.
            /// </summary>
            public MessageType MessageType
            {
                get { return MessageType.APPREC; }
            }

            /// <summary>
            /// Fixed for the class, not read from the document. A document in this namespace
            /// reports v10 even if its content would also suit the later AppRec schema.
            /// </summary>
            public MessageVersion MessageVersion
            {
                get { return MessageVersion.v10; }
            }

            /// <summary>
            /// Hands out the nested RootTag, not the shared AppRec base, because only RootTag
            /// carries this namespace in its XmlRoot. GetNamespaceRoot returns exactly this type,
            /// so an XmlSerializer built from it expects the root element in this namespace.
            /// </summary>
            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            /// <summary>
            /// Null keeps the header encoding unchanged for this message type.
            /// </summary>
            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        /// <summary>
        /// Same element name "AppRec" and same base class as AppRec_v1_2004_11_21. Only the
        /// namespace in XmlRoot, the registered key and the schema differ, so the namespace alone
        /// tells the two versions apart.
        /// </summary>
        public class AppRec_v11 : IMessageSchema
        {
            /// <summary>
            /// Loading and lookup in this file do not depend on this text; it is exposed for
            /// callers and compiled into them as a const.
            /// </summary>
            public const string MIGVersion = "v1.1 2012-02-15";
            /// <summary>
            /// Its form differs from the older AppRec file name. Only schemaFile is used to find
            /// the resource, so this value can be wrong without any effect on loading.
            /// </summary>
            public const string SchemaFileName = "AppRec-v1.1.xsd";
            /// <summary>
            /// The date segment is the only difference from the older AppRec key, so both can be
            /// added without Dictionary.Add meeting a duplicate key.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/apprec/2012-02-15";
            /// <summary>
            /// The XSD lives under the AppRec11 folder, while RootTag below still derives from the
            /// AppRec.XmlClasses type: the object model is shared with the older class, the schema
            /// is not.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec11.Schemas.AppRec-v1.1.xsd";
            /// <summary>
            /// Unset until the static constructor finishes. Reading it through the class name runs
            /// that constructor first, so a reader sees the parsed schema or gets a
            /// TypeInitializationException.
            /// </summary>
            public static XmlSchema schema;

            /// <summary>
            /// Element name AppRec, as in the older class. Two RootTag types with the same element
            /// name do not clash, because an XmlSerializer is built from one RootTagType at a time.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "AppRec", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/apprec/2012-02-15")]
// ReSharper disable InconsistentNaming
            public class RootTag : AppRec.XmlClasses.AppRec
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// First triggered when the Namespaces static constructor evaluates new AppRec_v11(),
            /// so this schema is parsed while the registry initialises, not when the first AppRec
            /// document arrives.
            /// </summary>
            static AppRec_v11()
            {
                // Same call as in the older class with a different resource name; a typo in
                // schemaFile shows up only at run time, as the exception below.
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            /// <summary>
            /// Same kind as the older AppRec class, so GetNamespaceMessageType gives APPREC for
            /// either namespace.
            /// </summary>
            public MessageType MessageType
            {
                get { return MessageType.APPREC; }
            }

            /// <summary>
            /// v11 is what separates this class from the older one for a caller holding only the
            /// IMessageSchema.
            /// </summary>
            public MessageVersion MessageVersion
            {
                get { return MessageVersion.v11; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            /// <summary>
            /// No header encoding override. Only the v1.5 and v1.6 Po classes return a non-null
            /// value here.
            /// </summary>
            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        /// <summary>
        /// The MessageVersion returned here is taken as it stands and is not derived from the class
        /// name. Callers comparing versions get what the property returns.
        /// </summary>
        public class BehandlerKrav_v12_2006_12_20 : IMessageSchema
        {
            /// <summary>
            /// Carries no version in its name; the folder path in schemaFile is what places it
            /// under BehandlerKrav.
            /// </summary>
            public const string SchemaFileName = "BehandlerKrav.xsd";
            /// <summary>
            /// The only BehandlerKrav key in the registry. A document in any other BehandlerKrav
            /// namespace gets UNKNOWN from GetNamespaceMessageType and an exception from
            /// GetNamespaceRoot.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/bkm/2006-12-20";
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.BehandlerKrav.Schemas.BehandlerKrav.xsd";
            /// <summary>
            /// Each message class keeps its own parsed schema in its own static field; nothing in
            /// this file combines them into one schema set.
            /// </summary>
            public static XmlSchema schema;

            /// <summary>
            /// Element BehandlerKrav in this namespace only. A document with the same element name
            /// under another namespace does not deserialise with this type.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "BehandlerKrav", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/bkm/2006-12-20")]
// ReSharper disable InconsistentNaming
            public class RootTag : BehandlerKrav.XmlClasses.BehandlerKrav
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// A throw here happens inside the Namespaces static constructor, so it surfaces as a
            /// TypeInitializationException for Namespaces, and every lookup method then fails, not
            /// only lookups for BehandlerKrav.
            /// </summary>
            static BehandlerKrav_v12_2006_12_20()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // BEHANDLERKRAV comes only from this class, so GetNamespaceMessageType returns it
                // for exactly one namespace.
                get { return MessageType.BEHANDLERKRAV; }
            }

            public MessageVersion MessageVersion
            {
                // v12 is returned for this single BehandlerKrav namespace; no other BehandlerKrav
                // version exists in the registry to compare it with.
                get { return MessageVersion.v12; }
            }

            public Type RootTagType
            {
                // The type returned must be the nested RootTag; returning the XmlClasses base
                // would drop the XmlRoot namespace that matches this class's key.
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class Dialogmelding_2006_10_11 : IMessageSchema
        {
            /// <summary>
            /// Lower-case file name. Manifest resource names keep the case of the file, so
            /// schemaFile uses the same lower case and must keep doing so.
            /// </summary>
            public const string SchemaFileName = "dialogmelding.xsd";
            /// <summary>
            /// Key for Dialogmelding documents. It is registered first, before any other message
            /// class.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/dialog/2006-10-11";
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.Schemas.dialogmelding.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element Dialogmelding; the base XmlClasses type supplies all content, RootTag
            /// supplies only the XmlRoot.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Dialogmelding", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/dialog/2006-10-11")]
// ReSharper disable InconsistentNaming
            public class RootTag : Dialogmelding.XmlClasses.Dialogmelding
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// As the first class registered, its static constructor runs before any other message
            /// schema is read, so a broken Dialogmelding resource stops the registry before the
            /// others are even tried.
            /// </summary>
            static Dialogmelding_2006_10_11()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // DIALOGMELDING is returned for this one namespace.
                get { return MessageType.DIALOGMELDING; }
            }

            public MessageVersion MessageVersion
            {
                // v10, the value shared by most classes with a single registered version.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                // typeof(RootTag) resolves to this class's own nested type; every message class
                // declares a RootTag with the same simple name, so the enclosing class decides
                // which one is meant.
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        /// <summary>
        /// Registered with a namespace that carries no date segment. Keys are matched exactly after
        /// lowering, so a document in any other Epikrise namespace will not match this one.
        /// </summary>
        public class Epikrise : IMessageSchema
        {
            /// <summary>
            /// Shares the Epikrise resource folder with the v1.1 class; only the file name tells
            /// the two schemas apart.
            /// </summary>
            public const string SchemaFileName = "Epikrise-v1.0.xsd";
            public const string Namespace = "http://www.kith.no/xmlstds/epikrise";
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.Schemas.Epikrise-v1.0.xsd";
            /// <summary>
            /// Filled by the static constructor below; the v1.1 and v1.2 Epikrise classes each hold
            /// their own separately parsed copy.
            /// </summary>
            public static XmlSchema schema;

            /// <summary>
            /// All three Epikrise classes use the root element "Message". Only the namespace
            /// decides which RootTag the serializer picks, so the XmlRoot namespace and the
            /// Namespace constant must stay identical.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Message", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/epikrise")]
// ReSharper disable InconsistentNaming
            public class RootTag : Messages.Epikrise.XmlClasses.Epikrise
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Runs when the registry evaluates new Epikrise(). If the resource is missing, the
            /// whole Namespaces type fails to initialise, so GetNamespaceRoot and the two sentinel
            /// lookups all throw from then on.
            /// </summary>
            static Epikrise()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // All three Epikrise classes report EPIKRISE; v10, v11 and v12 separate them.
                get { return MessageType.EPIKRISE; }
            }

            public MessageVersion MessageVersion
            {
                // v10 for the undated namespace. The dated Epikrise classes return v11 and v12.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                // Returned by GetNamespaceRoot for the undated Epikrise namespace only.
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class Epikrise_2006_09_23 : IMessageSchema
        {
            /// <summary>
            /// Same folder as the undated Epikrise schema, different file.
            /// </summary>
            public const string SchemaFileName = "Epikrise-v1.1.xsd";
            /// <summary>
            /// Key for Epikrise v1.1; distinct from the undated and v1.2 keys by its final path
            /// segment.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/epikrise/2006-09-23";
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.Schemas.Epikrise-v1.1.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Same base type and element name as Epikrise, so one object model serves both
            /// namespaces. Which RootTag is instantiated decides the namespace written when the
            /// object is serialised.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Message", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/epikrise/2006-09-23")]
// ReSharper disable InconsistentNaming
            public class RootTag : Messages.Epikrise.XmlClasses.Epikrise
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up like the other Epikrise schemas, right after the
            /// undated one, following the Add order.
            /// </summary>
            static Epikrise_2006_09_23()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // EPIKRISE again; a caller can only tell this class from the other two by
                // MessageVersion.
                get { return MessageType.EPIKRISE; }
            }

            public MessageVersion MessageVersion
            {
                // v11 here; the undated class returns v10.
                get { return MessageVersion.v11; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class Epikrise_v12_2012_02_15 : IMessageSchema
        {
            /// <summary>
            /// File name carries the version; the Epikrise12 folder in schemaFile is where the
            /// resource actually sits.
            /// </summary>
            public const string SchemaFileName = "Epikrise-v1.2.xsd";
            /// <summary>
            /// Key for Epikrise v1.2.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/epikrise/2012-02-15";
            /// <summary>
            /// Unlike the two older Epikrise classes, this one reads from the Epikrise12 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.Schemas.Epikrise-v1.2.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Derives from Epikrise12.XmlClasses.Epikrise12, not the shared Epikrise model, so
            /// objects built for the older namespaces cannot be passed through this RootTag without
            /// copying their data across.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Message", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/epikrise/2012-02-15")]
// ReSharper disable InconsistentNaming
            public class RootTag : Epikrise12.XmlClasses.Epikrise12
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Runs during registry start-up right after the v1.1 Epikrise class, following the Add
            /// order.
            /// </summary>
            static Epikrise_v12_2012_02_15()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                get { return MessageType.EPIKRISE; }
            }

            public MessageVersion MessageVersion
            {
                // v12, the highest Epikrise version in the registry.
                get { return MessageVersion.v12; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        /// <summary>
        /// Shared schema with no message mapping and no registration. Its schema is read by a field
        /// initializer on first access to the schema field. Namespace is a const, so reading it
        /// does not trigger the load. There is no null check here, so a missing resource fails
        /// inside XmlReader.Create rather than with the explicit message the message classes give.
        /// </summary>
        public static class Felleskomponent1
        {
            /// <summary>
            /// Bare file name; the Felleskomponent1 folder is part of schemaFile.
            /// </summary>
            public const string SchemaFileName = "felleskomponent1.xsd";
            /// <summary>
            /// Not a registry key. Passing this namespace to the lookups gives UNKNOWN, null or an
            /// exception, even though its schema is embedded.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/felleskomponent1";
            /// <summary>
            /// Private const, used only by the initializer below.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.Schemas.felleskomponent1.xsd";

            /// <summary>
            /// With no explicit static constructor, the runtime may run this initializer at any
            /// time before the first read of schema. Reading _resourceAssembly here triggers the
            /// Namespaces static constructor first if it has not run, so _settings is already
            /// configured when XmlReader.Create uses it.
            /// </summary>
            public static XmlSchema schema = XmlSchema.Read(XmlReader.Create(_resourceAssembly.GetManifestResourceStream(schemaFile), _settings), null);
        }

        /// <summary>
        /// Henvisning v0.91 and v1.0 share the XmlClasses Henvisning type and the resource folder.
        /// They are told apart only by namespace and schema file.
        /// </summary>
        public class Henvisning_v10_2005_07_08 : IMessageSchema
        {
            /// <summary>
            /// Shares the Henvisning folder with v0.91; only this file name differs.
            /// </summary>
            public const string SchemaFileName = "Henvisning-v1.0.xsd";
            /// <summary>
            /// Key for Henvisning v1.0.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/henvisning/2005-07-08";
            /// <summary>
            /// Same folder as the v0.91 class; the two schemaFile values differ only in the final
            /// file name.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.Schemas.Henvisning-v1.0.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element Message, as in every Henvisning version here, so the namespace is all
            /// that separates them.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Message", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/henvisning/2005-07-08")]
// ReSharper disable InconsistentNaming
            public class RootTag : Henvisning.XmlClasses.Henvisning
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Read during registry start-up; this is the first Henvisning schema parsed, since it
            /// is added before v0.91 and v1.1.
            /// </summary>
            static Henvisning_v10_2005_07_08()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // All three Henvisning classes report HENVISNING; MessageVersion distinguishes
                // them.
                get { return MessageType.HENVISNING; }
            }

            public MessageVersion MessageVersion
            {
                // v10 here, v091 and v11 in the sibling classes.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                // Returns this class's RootTag, which shares its base with the v0.91 class.
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class Henvisning_v11_2012_02_15 : IMessageSchema
        {
            /// <summary>
            /// Versioned file name in the Henvisning11 folder.
            /// </summary>
            public const string SchemaFileName = "Henvisning-v1.1.xsd";
            /// <summary>
            /// Key for Henvisning v1.1.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/henvisning/2012-02-15";
            /// <summary>
            /// Henvisning11 folder, matching the separate Henvisning11 object model used by RootTag
            /// below.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.Schemas.Henvisning-v1.1.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Derives from Henvisning11.XmlClasses.Henvisning11, so unlike v0.91 and v1.0 it does
            /// not share their object model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Message", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/henvisning/2012-02-15")]
// ReSharper disable InconsistentNaming
            public class RootTag : Henvisning11.XmlClasses.Henvisning11
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed last among the three Henvisning schemas, following the Add order.
            /// </summary>
            static Henvisning_v11_2012_02_15()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                get { return MessageType.HENVISNING; }
            }

            public MessageVersion MessageVersion
            {
                // v11, the highest Henvisning version registered.
                get { return MessageVersion.v11; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class Henvisning_v091_2003_10_13 : IMessageSchema
        {
            /// <summary>
            /// Same Henvisning folder as v1.0.
            /// </summary>
            public const string SchemaFileName = "Henvisning-v0.91.xsd";
            /// <summary>
            /// Key for Henvisning v0.91.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/henvisning/2003-10-13";
            /// <summary>
            /// The only difference from the v1.0 schemaFile is the file name; copying one class to
            /// create another needs this line changed.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.Schemas.Henvisning-v0.91.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Same base type and element name as the v1.0 class; the object model is shared, the
            /// namespace is not.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Message", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/henvisning/2003-10-13")]
// ReSharper disable InconsistentNaming
            public class RootTag : Henvisning.XmlClasses.Henvisning
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Runs during registry start-up, between the v1.0 and v1.1 Henvisning schemas in the
            /// Add order.
            /// </summary>
            static Henvisning_v091_2003_10_13()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                get { return MessageType.HENVISNING; }
            }

            public MessageVersion MessageVersion
            {
                // v091 is returned only by this class.
                get { return MessageVersion.v091; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        /// <summary>
        /// Shared schema loaded lazily on first access to schema, in the same way as
        /// Felleskomponent1.
        /// </summary>
        public static class Kith
        {
            /// <summary>
            /// Bare file name in the Kith folder.
            /// </summary>
            public const string SchemaFileName = "kith.xsd";
            /// <summary>
            /// Not registered, so a lookup with it returns the UNKNOWN or null sentinel, or throws
            /// from GetNamespaceRoot.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds";
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Schemas.kith.xsd";

            /// <summary>
            /// Same lazy pattern as Felleskomponent1. A failure here, including a missing resource,
            /// is raised as a TypeInitializationException on first access and raised again on every
            /// later access, since a failed type initialiser is not retried.
            /// </summary>
            public static XmlSchema schema = XmlSchema.Read(XmlReader.Create(_resourceAssembly.GetManifestResourceStream(schemaFile), _settings), null);
        }

        /// <summary>
        /// Labsvar v1.1, v1.2 and v1.3 all derive from the same Labsvar class. One object model
        /// covers the three namespaces, each RootTag giving only its own XmlRoot.
        /// </summary>
        public class Labsvar_v11_2004_09_14 : IMessageSchema
        {
            /// <summary>
            /// MIGVersion present for all Labsvar classes, unlike some other message types.
            /// </summary>
            public const string MIGVersion = "v1.1 2004-09-14";
            /// <summary>
            /// An underscore in v1_1 while the v1.2 and v1.3 files use none. These are literal
            /// resource file names and must match the embedded files exactly.
            /// </summary>
            public const string SchemaFileName = "svar-v1_1.xsd";
            /// <summary>
            /// Key for Labsvar v1.1.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/labsvar/2004-09-14";
            /// <summary>
            /// Same Labsvar folder as v1.2 and v1.3; only the file names differ.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.Schemas.svar-v1_1.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Shares the Labsvar base with v1.2 and v1.3.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Message", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/labsvar/2004-09-14")]
// ReSharper disable InconsistentNaming
            public class RootTag : Labsvar.XmlClasses.Labsvar
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Labsvar classes are added newest first, so this schema is the last Labsvar one
            /// parsed. The order affects only which failure would appear first, not lookups.
            /// </summary>
            static Labsvar_v11_2004_09_14()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // Every Labsvar class returns LABSVAR, so the kind alone does not identify the
                // version.
                get { return MessageType.LABSVAR; }
            }

            public MessageVersion MessageVersion
            {
                // v11, the lowest Labsvar version registered.
                get { return MessageVersion.v11; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class Labsvar_v12_2005_03_14 : IMessageSchema
        {
            /// <summary>
            /// Version label for callers; compiled into them as a const.
            /// </summary>
            public const string MIGVersion = "v1.2 2005-03-14";
            /// <summary>
            /// File name without an underscore, unlike the v1.1 file.
            /// </summary>
            public const string SchemaFileName = "svar-v12.xsd";
            /// <summary>
            /// Key for Labsvar v1.2.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/labsvar/2005-03-14";
            /// <summary>
            /// Same folder as v1.1 and v1.3.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.Schemas.svar-v12.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Same base type as the other older Labsvar classes.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Message", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/labsvar/2005-03-14")]
// ReSharper disable InconsistentNaming
            public class RootTag : Labsvar.XmlClasses.Labsvar
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up, just before the v1.1 Labsvar schema.
            /// </summary>
            static Labsvar_v12_2005_03_14()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                get { return MessageType.LABSVAR; }
            }

            public MessageVersion MessageVersion
            {
                // v12, between v11 and v13.
                get { return MessageVersion.v12; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class Labsvar_v13_2008_12_01 : IMessageSchema
        {
            /// <summary>
            /// Version label for callers.
            /// </summary>
            public const string MIGVersion = "v1.3 2008-12-01";
            /// <summary>
            /// Same naming style as the v1.2 file.
            /// </summary>
            public const string SchemaFileName = "svar-v13.xsd";
            /// <summary>
            /// Key for Labsvar v1.3.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/labsvar/2008-12-01";
            /// <summary>
            /// Last of the Labsvar classes that read from the shared Labsvar folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.Schemas.svar-v13.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Same base type as v1.1 and v1.2.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Message", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/labsvar/2008-12-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : Labsvar.XmlClasses.Labsvar
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed right after the v1.4 schema, following the newest-first Add order.
            /// </summary>
            static Labsvar_v13_2008_12_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                get { return MessageType.LABSVAR; }
            }

            public MessageVersion MessageVersion
            {
                // v13, the last version served by the shared Labsvar object model.
                get { return MessageVersion.v13; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class Labsvar_v14_2012_02_15 : IMessageSchema
        {
            /// <summary>
            /// Version label for callers.
            /// </summary>
            public const string MIGVersion = "v1.4 2012-02-15";
            /// <summary>
            /// File name uses a dot in the version, unlike the older Labsvar files.
            /// </summary>
            public const string SchemaFileName = "svar-v1.4.xsd";
            /// <summary>
            /// Key for Labsvar v1.4.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/labsvar/2012-02-15";
            /// <summary>
            /// Labsvar_v14 folder, separate from the older three.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.Schemas.svar-v1.4.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Derives from Labsvar_v14.XmlClasses.Labsvar_v14, so objects from the older Labsvar
            /// model do not fit this root.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Message", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/labsvar/2012-02-15")]
// ReSharper disable InconsistentNaming
            public class RootTag : Labsvar_v14.XmlClasses.Labsvar_v14
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// The first Labsvar schema parsed, since v1.4 is added before the older versions.
            /// </summary>
            static Labsvar_v14_2012_02_15()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                get { return MessageType.LABSVAR; }
            }

            public MessageVersion MessageVersion
            {
                // v14, the highest Labsvar version registered.
                get { return MessageVersion.v14; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        /// <summary>
        /// This class has no Namespace constant and is not registered in _supportedNamespaces. It
        /// is reachable only by naming the type directly.
        /// </summary>
        public class Fenrerel_v10_2004_01_01 : IMessageSchema
        {
            /// <summary>
            /// File name in the Fenrerel folder.
            /// </summary>
            public const string SchemaFileName = "fenrerel.xsd";
            /// <summary>
            /// Resource for the one message class that the registry never creates.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.Schemas.fenrerel.xsd";
            /// <summary>
            /// Stays unset until code creates an instance of this class or touches a non-const
            /// static member.
            /// </summary>
            public static XmlSchema schema;

            /// <summary>
            /// XmlRoot sets no Namespace, so the root element is expected in the namespace that
            /// maMessage itself declares, if any.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "maMessage", IsNullable = false)]
// ReSharper disable InconsistentNaming
            public class RootTag : maMessage
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// The registry never instantiates this class, so this schema is read only when other
            /// code first uses the type, and a missing resource surfaces then rather than at
            /// registry start.
            /// </summary>
            static Fenrerel_v10_2004_01_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // FENREREL is reported only by this class, and since the class is not registered,
                // GetNamespaceMessageType never returns it.
                get { return MessageType.FENREREL; }
            }

            public MessageVersion MessageVersion
            {
                // v10, visible only to code holding an instance directly.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                // GetNamespaceRoot cannot reach this type, because no key leads to it.
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class MsgHead_2006_05_24 : IMessageSchema
        {
            /// <summary>
            /// Version label for the header schema.
            /// </summary>
            public const string MIGVersion = "v1.2 2006-05-24";
            /// <summary>
            /// Underscore in the file name; it must match the embedded resource exactly.
            /// </summary>
            public const string SchemaFileName = "MsgHead-v1_2.xsd";
            /// <summary>
            /// Key for the message header namespace.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24";
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Schemas.MsgHead-v1_2.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element MsgHead. Registering the header like a message lets GetNamespaceRoot
            /// resolve its root type too.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "MsgHead", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
// ReSharper disable InconsistentNaming
            public class RootTag : MsgHead.XmlClasses.MsgHead
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Read during registry start-up; the header schema is parsed after all Epikrise and
            /// Henvisning schemas, following the Add order.
            /// </summary>
            static MsgHead_2006_05_24()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // HODEMELDING is the kind reported for the header namespace.
                get { return MessageType.HODEMELDING; }
            }

            public MessageVersion MessageVersion
            {
                // v12, fixed for this single header namespace.
                get { return MessageVersion.v12; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        /// <summary>
        /// Here MIGVersion and schemaFile are public static fields, not consts. Unlike the other
        /// classes, reading them triggers this type's static constructor, and with it the schema
        /// load.
        /// </summary>
        public class PoOverforingMedisinskeOpplysninger_v14_2008_02_20 : IMessageSchema
        {
            /// <summary>
            /// A static field, so callers read the current value at run time instead of a compiled
            /// copy.
            /// </summary>
            public static string MIGVersion = "v1.4 2008-02-20";
            /// <summary>
            /// Public here while the other classes keep schemaFile private; it still has to equal
            /// the embedded resource name for the static constructor to succeed.
            /// </summary>
            public static string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.Schemas.OverforingMedisinskeOpplysninger.xsd";
            /// <summary>
            /// Filled at the end of the static constructor below.
            /// </summary>
            public static XmlSchema schema;
            /// <summary>
            /// Key for Po v1.4 medical information messages; the order of declaration has no effect
            /// on a const.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/OverforingMedisinskeOpplysninger/2008-02-20";

            /// <summary>
            /// Root element OverforingMedisinskeOpplysninger, as in the v1.5 and v1.6 classes, but
            /// from the Pomelding_v14 object model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "OverforingMedisinskeOpplysninger", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/OverforingMedisinskeOpplysninger/2008-02-20")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v14.XmlClasses.OverforingMedisinskeOpplysninger
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Static field initializers run before this body, so MIGVersion and schemaFile are
            /// assigned before GetManifestResourceStream reads schemaFile.
            /// </summary>
            static PoOverforingMedisinskeOpplysninger_v14_2008_02_20()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // MEDISINSKE_OPPLYSNINGER is shared by the v1.4, v1.5 and v1.6 classes;
                // MessageVersion separates them.
                get { return MessageType.MEDISINSKE_OPPLYSNINGER; }
            }

            public MessageVersion MessageVersion
            {
                // v14, as for every Po v1.4 class.
                get { return MessageVersion.v14; }
            }

            public Type RootTagType
            {
                // Returns the v1.4 RootTag; the v1.5 and v1.6 root types have the same element
                // name but other namespaces.
                get { return typeof(RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class PoInnleggelsesrapport_v14_2008_02_20 : IMessageSchema
        {
            /// <summary>
            /// Same version label as the other Po v1.4 classes.
            /// </summary>
            public const string MIGVersion = "v1.4 2008-02-20";
            /// <summary>
            /// No SchemaFileName is declared here, so this resource name is the only place the file
            /// name appears.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.Schemas.Innleggelsesrapport.xsd";
            /// <summary>
            /// Filled by the static constructor below.
            /// </summary>
            public static XmlSchema schema;
            /// <summary>
            /// Key for Po v1.4 admission reports.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/Innleggelsesrapport/2008-02-20";

            /// <summary>
            /// Root element Innleggelsesrapport from the Pomelding_v14 object model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Innleggelsesrapport", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/Innleggelsesrapport/2008-02-20")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v14.XmlClasses.Innleggelsesrapport
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up, right after the v1.4 medical information schema.
            /// </summary>
            static PoInnleggelsesrapport_v14_2008_02_20()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // INNLEGGELSESRAPPORT is shared with the v1.5 and v1.6 classes.
                get { return MessageType.INNLEGGELSESRAPPORT; }
            }

            public MessageVersion MessageVersion
            {
                // v14 separates this class from its later versions.
                get { return MessageVersion.v14; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class PoKonsultasjon_v14_2008_02_20 : IMessageSchema
        {
            /// <summary>
            /// Po v1.4 version label.
            /// </summary>
            public const string MIGVersion = "v1.4 2008-02-20";
            /// <summary>
            /// Bare file name in the Pomelding_v14 folder.
            /// </summary>
            public const string SchemaFileName = "Konsultasjon.xsd";
            /// <summary>
            /// Key for Po v1.4 consultations.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/Konsultasjon/2008-02-20";
            /// <summary>
            /// Resource in the Pomelding_v14 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.Schemas.Konsultasjon.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Element Konsultasjon from Pomelding_v14.XmlClasses. The v1.5 and v1.6 classes using
            /// the same element name derive from other object models, so their objects are not
            /// interchangeable with this one.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Konsultasjon", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/Konsultasjon/2008-02-20")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v14.XmlClasses.Konsultasjon
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up, after the admission report schema.
            /// </summary>
            static PoKonsultasjon_v14_2008_02_20()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // Only this class reports KONSULTASJON; the later classes using the Konsultasjon
                // element report HelseopplysningerTilLege instead.
                get { return MessageType.KONSULTASJON; }
            }

            public MessageVersion MessageVersion
            {
                // v14 for the consultation message.
                get { return MessageVersion.v14; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class PoMeldingFravar_v14_2008_02_20 : IMessageSchema
        {
            /// <summary>
            /// Po v1.4 version label.
            /// </summary>
            public const string MIGVersion = "v1.4 2008-02-20";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "MeldingFravar.xsd";
            /// <summary>
            /// Key for Po v1.4 absence messages.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/MeldingFravar/2008-02-20";
            /// <summary>
            /// Resource in the Pomelding_v14 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.Schemas.MeldingFravar.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element MeldingFravar from the Pomelding_v14 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "MeldingFravar", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/MeldingFravar/2008-02-20")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v14.XmlClasses.MeldingFravar
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up, after the consultation schema.
            /// </summary>
            static PoMeldingFravar_v14_2008_02_20()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // FRAVARSMELDING comes from the v1.4 and v1.5 MeldingFravar classes only.
                get { return MessageType.FRAVARSMELDING; }
            }

            public MessageVersion MessageVersion
            {
                // v14 separates this class from the v1.5 absence message.
                get { return MessageVersion.v14; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class PoOrienteringOmTjenestetilbud_v14_2008_02_20 : IMessageSchema
        {
            /// <summary>
            /// Po v1.4 version label.
            /// </summary>
            public const string MIGVersion = "v1.4 2008-02-20";
            /// <summary>
            /// No SchemaFileName is declared for this class; the file name appears only here.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.Schemas.OrienteringOmTjenestetilbud.xsd";
            /// <summary>
            /// Filled by the static constructor below.
            /// </summary>
            public static XmlSchema schema;
            /// <summary>
            /// Key for Po v1.4 service information messages.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/OrienteringOmTjenestetilbud/2008-02-20";

            /// <summary>
            /// Root element OrienteringOmTjenestetilbud from the Pomelding_v14 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "OrienteringOmTjenestetilbud", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/OrienteringOmTjenestetilbud/2008-02-20")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v14.XmlClasses.OrienteringOmTjenestetilbud
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up, after the absence message schema.
            /// </summary>
            static PoOrienteringOmTjenestetilbud_v14_2008_02_20()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // ORIENTERING_TJENESTETILBUD is shared with the v1.5 and v1.6 classes.
                get { return MessageType.ORIENTERING_TJENESTETILBUD; }
            }

            public MessageVersion MessageVersion
            {
                // v14 tells this class apart from the later versions of the same message.
                get { return MessageVersion.v14; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class PoPasientlogistikk_v14_2008_02_20 : IMessageSchema
        {
            /// <summary>
            /// Po v1.4 version label.
            /// </summary>
            public const string MIGVersion = "v1.4 2008-02-20";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "Pasientlogistikk.xsd";
            /// <summary>
            /// Key for Po v1.4 patient logistics messages.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/Pasientlogistikk/2008-02-20";
            /// <summary>
            /// Resource in the Pomelding_v14 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.Schemas.Pasientlogistikk.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element Pasientlogistikk from the Pomelding_v14 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Pasientlogistikk", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/Pasientlogistikk/2008-02-20")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v14.XmlClasses.Pasientlogistikk
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up, after the service information schema.
            /// </summary>
            static PoPasientlogistikk_v14_2008_02_20()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // PASIENTLOGISTIKK is shared with the v1.5 and v1.6 classes.
                get { return MessageType.PASIENTLOGISTIKK; }
            }

            public MessageVersion MessageVersion
            {
                // v14 separates this class from the later patient logistics versions.
                get { return MessageVersion.v14; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class PoTverrfagligEpikrise_v14_2008_02_20 : IMessageSchema
        {
            /// <summary>
            /// Po v1.4 version label.
            /// </summary>
            public const string MIGVersion = "v1.4 2008-02-20";
            /// <summary>
            /// Key for Po v1.4 interdisciplinary discharge summaries.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/TverrfagligEpikrise/2008-02-20";
            /// <summary>
            /// No SchemaFileName is declared; the file name appears only in this resource name.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.Schemas.TverrfagligEpikrise.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element TverrfagligEpikrise from the Pomelding_v14 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "TverrfagligEpikrise", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/TverrfagligEpikrise/2008-02-20")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v14.XmlClasses.TverrfagligEpikrise
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// The last Po v1.4 schema parsed during registry start-up.
            /// </summary>
            static PoTverrfagligEpikrise_v14_2008_02_20()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // TVERRFAGLIG_EPIKRISE is shared with the v1.5 and v1.6 classes; it is a separate
                // kind from EPIKRISE.
                get { return MessageType.TVERRFAGLIG_EPIKRISE; }
            }

            public MessageVersion MessageVersion
            {
                // v14, the oldest interdisciplinary discharge version registered.
                get { return MessageVersion.v14; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        /// <summary>
        /// Root element "Konsultasjon" under this class's own namespace.
        /// PoKonsultasjon_v14_2008_02_20 uses the same element name in a different namespace, so
        /// the registry keeps them apart by URI only.
        /// </summary>
        public class PoHelseopplysningerTilLege_v15_2009_06_30 : IMessageSchema
        {
            /// <summary>
            /// Po v1.5 version label.
            /// </summary>
            public const string MIGVersion = "v1.5 2009-06-30";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "HelseopplysningerTilLege-v1.5.xsd";
            /// <summary>
            /// Key for the v1.5 message; its path still names Konsultasjon.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/Konsultasjon/2009-06-30";
            /// <summary>
            /// Resource in the Pomelding_v15 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Schemas.HelseopplysningerTilLege-v1.5.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Derives from Pomelding_v15.XmlClasses.Konsultasjon, not the v1.4 Konsultasjon type.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Konsultasjon", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/Konsultasjon/2009-06-30")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v15.XmlClasses.Konsultasjon
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// The first Po v1.5 schema parsed during registry start-up.
            /// </summary>
            static PoHelseopplysningerTilLege_v15_2009_06_30()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // HelseopplysningerTilLege is shared with the v1.6 class of the same message.
                get { return MessageType.HelseopplysningerTilLege; }
            }

            public MessageVersion MessageVersion
            {
                // v15, the first Po version whose classes return an encoding override.
                get { return MessageVersion.v15; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            /// <summary>
            /// From v1.5 on, the Po messages ask for a UTF-8 message header. Earlier Po versions
            /// return null and keep the header encoding as it is.
            /// </summary>
            public string OverrideMsgHeadEncoding
            {
                get { return "UTF-8"; }
            }

            #endregion
        }

        public class PoHelseopplysningerVedSoknad_v15_2009_06_30 : IMessageSchema
        {
            /// <summary>
            /// Po v1.5 version label.
            /// </summary>
            public const string MIGVersion = "v1.5 2009-06-30";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "HelseopplysningerVedSoknad-v1.5.xsd";
            /// <summary>
            /// Key for Po v1.5 health information for applications.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/HelseopplysningerVedSoknad/2009-06-30";
            /// <summary>
            /// Resource in the Pomelding_v15 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Schemas.HelseopplysningerVedSoknad-v1.5.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element HelseopplysningerVedSoknad from the Pomelding_v15 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "HelseopplysningerVedSoknad", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/HelseopplysningerVedSoknad/2009-06-30")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v15.XmlClasses.HelseopplysningerVedSoknad
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the v1.5 HelseopplysningerTilLege schema.
            /// </summary>
            static PoHelseopplysningerVedSoknad_v15_2009_06_30()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // HelseopplysningerVedSoknad is returned only by this class; the v1.6 class with
                // the same root element reports HELSEOPPLYSNINGER.
                get { return MessageType.HelseopplysningerVedSoknad; }
            }

            public MessageVersion MessageVersion
            {
                // v15 for this message.
                get { return MessageVersion.v15; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8, matching every Po v1.5 and v1.6 class.
                get { return "UTF-8"; }
            }

            #endregion
        }

        public class PoInnleggelsesrapport_v15_2009_06_30 : IMessageSchema
        {
            /// <summary>
            /// Po v1.5 version label.
            /// </summary>
            public const string MIGVersion = "v1.5 2009-06-30";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "Innleggelsesrapport-v1.5.xsd";
            /// <summary>
            /// Key for Po v1.5 admission reports.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/Innleggelsesrapport/2009-06-30";
            /// <summary>
            /// Resource in the Pomelding_v15 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Schemas.Innleggelsesrapport-v1.5.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element Innleggelsesrapport from the Pomelding_v15 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Innleggelsesrapport", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/Innleggelsesrapport/2009-06-30")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v15.XmlClasses.Innleggelsesrapport
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the v1.5 application schema.
            /// </summary>
            static PoInnleggelsesrapport_v15_2009_06_30()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // INNLEGGELSESRAPPORT, shared with v1.4 and v1.6.
                get { return MessageType.INNLEGGELSESRAPPORT; }
            }

            public MessageVersion MessageVersion
            {
                // v15 separates this class from its v1.4 and v1.6 counterparts.
                get { return MessageVersion.v15; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8 from this version on; the v1.4 admission report returns null.
                get { return "UTF-8"; }
            }

            #endregion
        }

        public class PoOverforingMedisinskeOpplysninger_v15_2009_06_30 : IMessageSchema
        {
            /// <summary>
            /// Po v1.5 version label.
            /// </summary>
            public const string MIGVersion = "v1.5 2009-06-30";
            /// <summary>
            /// SchemaFileName is a public value for callers. The resource actually loaded is
            /// schemaFile.
            /// </summary>
            public const string SchemaFileName = ".MedisinskeOpplysninger-v1.5.xsd";
            /// <summary>
            /// Key for Po v1.5 medical information messages.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/OverforingMedisinskeOpplysninger/2009-06-30";
            /// <summary>
            /// Resource in the Pomelding_v15 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Schemas.MedisinskeOpplysninger-v1.5.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element OverforingMedisinskeOpplysninger from the Pomelding_v15 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "OverforingMedisinskeOpplysninger", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/OverforingMedisinskeOpplysninger/2009-06-30")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v15.XmlClasses.OverforingMedisinskeOpplysninger
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the v1.5 admission report schema.
            /// </summary>
            static PoOverforingMedisinskeOpplysninger_v15_2009_06_30()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // MEDISINSKE_OPPLYSNINGER, shared across v1.4, v1.5 and v1.6.
                get { return MessageType.MEDISINSKE_OPPLYSNINGER; }
            }

            public MessageVersion MessageVersion
            {
                // v15 for this message.
                get { return MessageVersion.v15; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8, where the v1.4 medical information class returns null.
                get { return "UTF-8"; }
            }

            #endregion
        }

        public class PoMeldingFravar_v15_2009_06_30 : IMessageSchema
        {
            /// <summary>
            /// Po v1.5 version label.
            /// </summary>
            public const string MIGVersion = "v1.5 2009-06-30";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "MeldingFravar-v1.5.xsd";
            /// <summary>
            /// Key for Po v1.5 absence messages.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/MeldingFravar/2009-06-30";
            /// <summary>
            /// Resource in the Pomelding_v15 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Schemas.MeldingFravar-v1.5.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element MeldingFravar from the Pomelding_v15 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "MeldingFravar", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/MeldingFravar/2009-06-30")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v15.XmlClasses.MeldingFravar
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the v1.5 medical information schema.
            /// </summary>
            static PoMeldingFravar_v15_2009_06_30()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // FRAVARSMELDING, shared only with the v1.4 absence message.
                get { return MessageType.FRAVARSMELDING; }
            }

            public MessageVersion MessageVersion
            {
                // v15, the newest absence message version registered.
                get { return MessageVersion.v15; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8 for this version; the v1.4 absence message returns null.
                get { return "UTF-8"; }
            }

            #endregion
        }

        public class PoOrienteringOmTjenestetilbud_v15_2009_06_30 : IMessageSchema
        {
            /// <summary>
            /// Po v1.5 version label.
            /// </summary>
            public const string MIGVersion = "v1.5 2009-06-30";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "OrienteringOmTjenestetilbud-v1.5.xsd";
            /// <summary>
            /// Key for Po v1.5 service information messages.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/OrienteringOmTjenestetilbud/2009-06-30";
            /// <summary>
            /// Resource in the Pomelding_v15 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Schemas.OrienteringOmTjenestetilbud-v1.5.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element OrienteringOmTjenestetilbud from the Pomelding_v15 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "OrienteringOmTjenestetilbud", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/OrienteringOmTjenestetilbud/2009-06-30")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v15.XmlClasses.OrienteringOmTjenestetilbud
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the v1.5 absence schema.
            /// </summary>
            static PoOrienteringOmTjenestetilbud_v15_2009_06_30()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // ORIENTERING_TJENESTETILBUD, shared across the three Po versions.
                get { return MessageType.ORIENTERING_TJENESTETILBUD; }
            }

            public MessageVersion MessageVersion
            {
                // v15 for this message.
                get { return MessageVersion.v15; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8 for all Po v1.5 classes, including this one.
                get { return "UTF-8"; }
            }

            #endregion
        }

        public class PoPasientlogistikk_v15_2009_06_30 : IMessageSchema
        {
            /// <summary>
            /// Po v1.5 version label.
            /// </summary>
            public const string MIGVersion = "v1.5 2009-06-30";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "Pasientlogistikk-v1.5.xsd";
            /// <summary>
            /// Key for Po v1.5 patient logistics messages.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/Pasientlogistikk/2009-06-30";
            /// <summary>
            /// Resource in the Pomelding_v15 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Schemas.Pasientlogistikk-v1.5.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element Pasientlogistikk from the Pomelding_v15 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Pasientlogistikk", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/Pasientlogistikk/2009-06-30")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v15.XmlClasses.Pasientlogistikk
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the v1.5 service information schema.
            /// </summary>
            static PoPasientlogistikk_v15_2009_06_30()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // PASIENTLOGISTIKK, shared with v1.4 and v1.6.
                get { return MessageType.PASIENTLOGISTIKK; }
            }

            public MessageVersion MessageVersion
            {
                // v15 for this message.
                get { return MessageVersion.v15; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8, unlike the v1.4 patient logistics class.
                get { return "UTF-8"; }
            }

            #endregion
        }

        public class PoTverrfagligEpikrise_v15_2009_06_30 : IMessageSchema
        {
            /// <summary>
            /// Po v1.5 version label.
            /// </summary>
            public const string MIGVersion = "v1.5 2009-06-30";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "TverrfagligEpikrise-v1.5.xsd";
            /// <summary>
            /// Key for Po v1.5 interdisciplinary discharge summaries.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/TverrfagligEpikrise/2009-06-30";
            /// <summary>
            /// Resource in the Pomelding_v15 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Schemas.TverrfagligEpikrise-v1.5.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element TverrfagligEpikrise from the Pomelding_v15 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "TverrfagligEpikrise", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/TverrfagligEpikrise/2009-06-30")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v15.XmlClasses.TverrfagligEpikrise
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// The last Po v1.5 schema parsed during registry start-up.
            /// </summary>
            static PoTverrfagligEpikrise_v15_2009_06_30()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // TVERRFAGLIG_EPIKRISE, shared across the three Po versions.
                get { return MessageType.TVERRFAGLIG_EPIKRISE; }
            }

            public MessageVersion MessageVersion
            {
                // v15 for this message.
                get { return MessageVersion.v15; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8, as for every Po v1.5 class.
                get { return "UTF-8"; }
            }

            #endregion
        }

        /// <summary>
        /// Registered under its own namespace and mapped to the same MessageType as the v1.5 class,
        /// so version is the only thing telling them apart for callers.
        /// </summary>
        public class PoHelseopplysningerTilLege_v16_2012_04_01 : IMessageSchema
        {
            /// <summary>
            /// Po v1.6 version label.
            /// </summary>
            public const string MIGVersion = "v1.6 2012-04-01";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "HelseopplysningerTilLege-v1.6.xsd";
            /// <summary>
            /// Key for the v1.6 message. Unlike the v1.5 key, its path names
            /// HelseopplysningerTilLege rather than Konsultasjon.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/HelseopplysningerTilLege/2012-04-01";
            /// <summary>
            /// Resource in the Pomelding_v16 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Schemas.HelseopplysningerTilLege-v1.6.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Element Konsultasjon again, now from the Pomelding_v16 model and under the v1.6
            /// namespace.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Konsultasjon", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/HelseopplysningerTilLege/2012-04-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v16.XmlClasses.Konsultasjon
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// The first Po v1.6 schema parsed during registry start-up.
            /// </summary>
            static PoHelseopplysningerTilLege_v16_2012_04_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // HelseopplysningerTilLege, as for the v1.5 class.
                get { return MessageType.HelseopplysningerTilLege; }
            }

            public MessageVersion MessageVersion
            {
                // v16 separates this class from the v1.5 class of the same kind.
                get { return MessageVersion.v16; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8, as for every Po v1.6 class.
                get { return "UTF-8"; }
            }

            #endregion
        }

        /// <summary>
        /// Root element "HelseopplysningerVedSoknad" with MessageType.HELSEOPPLYSNINGER. The
        /// element name and the MessageType are taken as they stand.
        /// </summary>
        public class PoHelseopplysninger_v16_2012_04_01 : IMessageSchema
        {
            /// <summary>
            /// Po v1.6 version label.
            /// </summary>
            public const string MIGVersion = "v1.6 2012-04-01";
            /// <summary>
            /// The file name drops VedSoknad, while the namespace and root element below keep it.
            /// </summary>
            public const string SchemaFileName = "Helseopplysninger-v1.6.xsd";
            /// <summary>
            /// Key for this v1.6 message; its path still names HelseopplysningerVedSoknad.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/HelseopplysningerVedSoknad/2012-04-01";
            /// <summary>
            /// Resource in the Pomelding_v16 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Schemas.Helseopplysninger-v1.6.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element HelseopplysningerVedSoknad from the Pomelding_v16 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "HelseopplysningerVedSoknad", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/HelseopplysningerVedSoknad/2012-04-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v16.XmlClasses.HelseopplysningerVedSoknad
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the v1.6 HelseopplysningerTilLege schema.
            /// </summary>
            static PoHelseopplysninger_v16_2012_04_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // HELSEOPPLYSNINGER is returned only by this class. A caller that switches on the
                // v1.5 kind HelseopplysningerVedSoknad will not match v1.6 documents of the same
                // element.
                get { return MessageType.HELSEOPPLYSNINGER; }
            }

            public MessageVersion MessageVersion
            {
                // v16 for this message.
                get { return MessageVersion.v16; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8, as for the other Po v1.6 classes.
                get { return "UTF-8"; }
            }

            #endregion
        }

        public class PoInnleggelsesrapport_v16_2012_04_01 : IMessageSchema
        {
            /// <summary>
            /// Po v1.6 version label.
            /// </summary>
            public const string MIGVersion = "v1.6 2012-04-01";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "Innleggelsesrapport-v1.6.xsd";
            /// <summary>
            /// Key for Po v1.6 admission reports.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/Innleggelsesrapport/2012-04-01";
            /// <summary>
            /// Resource in the Pomelding_v16 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Schemas.Innleggelsesrapport-v1.6.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element Innleggelsesrapport from the Pomelding_v16 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Innleggelsesrapport", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/Innleggelsesrapport/2012-04-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v16.XmlClasses.Innleggelsesrapport
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the v1.6 health information schema.
            /// </summary>
            static PoInnleggelsesrapport_v16_2012_04_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // INNLEGGELSESRAPPORT, shared across the three admission report versions.
                get { return MessageType.INNLEGGELSESRAPPORT; }
            }

            public MessageVersion MessageVersion
            {
                // v16, the newest admission report version registered.
                get { return MessageVersion.v16; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8, as from v1.5 on.
                get { return "UTF-8"; }
            }

            #endregion
        }

        public class PoOverforingMedisinskeOpplysninger_v16_2012_04_01 : IMessageSchema
        {
            /// <summary>
            /// Po v1.6 version label.
            /// </summary>
            public const string MIGVersion = "v1.6 2012-04-01";
            public const string SchemaFileName = ".MedisinskeOpplysninger-v1.6.xsd";
            /// <summary>
            /// Key for Po v1.6 medical information. Its path names MedisinskeOpplysninger, while
            /// the root element keeps the OverforingMedisinskeOpplysninger name.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/MedisinskeOpplysninger/2012-04-01";
            /// <summary>
            /// Resource in the Pomelding_v16 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Schemas.MedisinskeOpplysninger-v1.6.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element OverforingMedisinskeOpplysninger from the Pomelding_v16 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "OverforingMedisinskeOpplysninger", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/MedisinskeOpplysninger/2012-04-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v16.XmlClasses.OverforingMedisinskeOpplysninger
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the v1.6 admission report schema.
            /// </summary>
            static PoOverforingMedisinskeOpplysninger_v16_2012_04_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // MEDISINSKE_OPPLYSNINGER, shared across three versions.
                get { return MessageType.MEDISINSKE_OPPLYSNINGER; }
            }

            public MessageVersion MessageVersion
            {
                // v16, the newest medical information version registered.
                get { return MessageVersion.v16; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8, as for every Po v1.6 class.
                get { return "UTF-8"; }
            }

            #endregion
        }

        public class PoOrienteringOmTjenestetilbud_v16_2012_04_01 : IMessageSchema
        {
            /// <summary>
            /// Po v1.6 version label.
            /// </summary>
            public const string MIGVersion = "v1.6 2012-04-01";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "OrienteringOmTjenestetilbud-v1.6.xsd";
            /// <summary>
            /// Key for Po v1.6 service information messages.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/OrienteringOmTjenestetilbud/2012-04-01";
            /// <summary>
            /// Resource in the Pomelding_v16 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Schemas.OrienteringOmTjenestetilbud-v1.6.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element OrienteringOmTjenestetilbud from the Pomelding_v16 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "OrienteringOmTjenestetilbud", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/OrienteringOmTjenestetilbud/2012-04-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v16.XmlClasses.OrienteringOmTjenestetilbud
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the v1.6 medical information schema.
            /// </summary>
            static PoOrienteringOmTjenestetilbud_v16_2012_04_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // ORIENTERING_TJENESTETILBUD, shared across three versions.
                get { return MessageType.ORIENTERING_TJENESTETILBUD; }
            }

            public MessageVersion MessageVersion
            {
                // v16, the newest service information version registered.
                get { return MessageVersion.v16; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8, as for every Po v1.6 class.
                get { return "UTF-8"; }
            }

            #endregion
        }

        public class PoPasientlogistikk_v16_2012_04_01 : IMessageSchema
        {
            /// <summary>
            /// Po v1.6 version label.
            /// </summary>
            public const string MIGVersion = "v1.6 2012-04-01";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "Pasientlogistikk-v1.6.xsd";
            /// <summary>
            /// Key for Po v1.6 patient logistics messages.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/Pasientlogistikk/2012-04-01";
            /// <summary>
            /// Resource in the Pomelding_v16 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Schemas.Pasientlogistikk-v1.6.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element Pasientlogistikk from the Pomelding_v16 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Pasientlogistikk", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/Pasientlogistikk/2012-04-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v16.XmlClasses.Pasientlogistikk
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the v1.6 service information schema.
            /// </summary>
            static PoPasientlogistikk_v16_2012_04_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // PASIENTLOGISTIKK, shared across three versions.
                get { return MessageType.PASIENTLOGISTIKK; }
            }

            public MessageVersion MessageVersion
            {
                // v16, the newest patient logistics version registered.
                get { return MessageVersion.v16; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8, as for every Po v1.6 class.
                get { return "UTF-8"; }
            }

            #endregion
        }

        public class PoTverrfagligEpikrise_v16_2012_04_01 : IMessageSchema
        {
            /// <summary>
            /// Po v1.6 version label.
            /// </summary>
            public const string MIGVersion = "v1.6 2012-04-01";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "TverrfagligEpikrise-v1.6.xsd";
            /// <summary>
            /// Key for Po v1.6 interdisciplinary discharge summaries.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/po/TverrfagligEpikrise/2012-04-01";
            /// <summary>
            /// Resource in the Pomelding_v16 folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Schemas.TverrfagligEpikrise-v1.6.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Root element TverrfagligEpikrise from the Pomelding_v16 model.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "TverrfagligEpikrise", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/TverrfagligEpikrise/2012-04-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : Pomelding_v16.XmlClasses.TverrfagligEpikrise
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// The last Po schema parsed during registry start-up.
            /// </summary>
            static PoTverrfagligEpikrise_v16_2012_04_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // TVERRFAGLIG_EPIKRISE, shared across three versions.
                get { return MessageType.TVERRFAGLIG_EPIKRISE; }
            }

            public MessageVersion MessageVersion
            {
                // v16, the newest interdisciplinary discharge version registered.
                get { return MessageVersion.v16; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                // UTF-8, the same value every Po v1.5 and v1.6 class returns.
                get { return "UTF-8"; }
            }

            #endregion
        }

        /// <summary>
        /// Rekvisisjon v1.5 and v1.6 share Rekvisisjon.XmlClasses.Message and the root element
        /// "Message". The namespace in XmlRoot is what routes a document to one or the other.
        /// </summary>
        public class Rekvisisjon_v15_2008_02_15 : IMessageSchema
        {
            /// <summary>
            /// Bare file name; both Rekvisisjon files sit in the same Rekvisisjon folder.
            /// </summary>
            public const string SchemaFileName = "Rekvisisjon-v1.5.xsd";
            /// <summary>
            /// The key is this namespace string, not anything in the class name; a document must
            /// carry exactly this URI, apart from case, to reach the class.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/rekvisisjon/2008-12-01";
            /// <summary>
            /// Same folder as the v1.6 schema; only the file name differs.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.Schemas.Rekvisisjon-v1.5.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Shares Rekvisisjon.XmlClasses.Message and the element name with the v1.6 class.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Message", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/rekvisisjon/2008-12-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : Rekvisisjon.XmlClasses.Message
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up, second to last in the Add order.
            /// </summary>
            static Rekvisisjon_v15_2008_02_15()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // Both Rekvisisjon classes report REKVISISJON.
                get { return MessageType.REKVISISJON; }
            }

            public MessageVersion MessageVersion
            {
                // v15 is what separates this class from the v1.6 one for callers.
                get { return MessageVersion.v15; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class Rekvisisjon_v16_2012_02_15 : IMessageSchema
        {
            /// <summary>
            /// Bare file name in the shared Rekvisisjon folder.
            /// </summary>
            public const string SchemaFileName = "Rekvisisjon-v1.6.xsd";
            /// <summary>
            /// Key for Rekvisisjon v1.6.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/rekvisisjon/2012-02-15";
            /// <summary>
            /// Same folder as the v1.5 schema.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.Schemas.Rekvisisjon-v1.6.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Same base and element name as the v1.5 class; only the XmlRoot namespace differs.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Message", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/rekvisisjon/2012-02-15")]
// ReSharper disable InconsistentNaming
            public class RootTag : Rekvisisjon.XmlClasses.Message
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// The last message schema parsed during registry start-up, since this class is added
            /// last.
            /// </summary>
            static Rekvisisjon_v16_2012_02_15()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                get { return MessageType.REKVISISJON; }
            }

            public MessageVersion MessageVersion
            {
                // v16, the newest Rekvisisjon version registered.
                get { return MessageVersion.v16; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        /// <summary>
        /// W3C XML Signature schema, kept as a standalone schema object. Namespace is a static
        /// field, not a const, so reading it also runs the field initializer and loads the schema.
        /// </summary>
        public static class XmlDSIG
        {
            /// <summary>
            /// Bare file name in the Common folder.
            /// </summary>
            public const string SchemaFileName = "xmldsig-core-schema.xsd";
            /// <summary>
            /// Resource in the Common folder, shared with the XMLSchema class.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Schemas.xmldsig-core-schema.xsd";
            /// <summary>
            /// A static field, so its value is read at run time; the registry does not use it as a
            /// key, so lookups with it return sentinels or throw.
            /// </summary>
            public static string Namespace = "http://www.w3.org/2000/09/xmldsig#";
            /// <summary>
            /// Reading _resourceAssembly here triggers the Namespaces static constructor first if
            /// it has not run, so _settings is already configured when the signature schema is
            /// read.
            /// </summary>
            public static XmlSchema schema = XmlSchema.Read(XmlReader.Create(_resourceAssembly.GetManifestResourceStream(schemaFile), _settings), null);
        }

        /// <summary>
        /// The W3C XML Schema schema itself, embedded so it can be resolved without network access.
        /// Reading Namespace also loads the schema, as with XmlDSIG.
        /// </summary>
        public static class XMLSchema
        {
            /// <summary>
            /// Bare file name in the Common folder.
            /// </summary>
            public const string SchemaFileName = "XMLSchema.xsd";
            /// <summary>
            /// Resource in the Common folder, next to the signature schema.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Schemas.XMLSchema.xsd";
            /// <summary>
            /// A static field, not a const, and not a registry key.
            /// </summary>
            public static string Namespace = "http://www.w3.org/2001/XMLSchema";
            /// <summary>
            /// Like XmlDSIG, this read depends on _settings, including the DTD setting applied in
            /// the Namespaces static constructor.
            /// </summary>
            public static XmlSchema schema = XmlSchema.Read(XmlReader.Create(_resourceAssembly.GetManifestResourceStream(schemaFile), _settings), null);
        }

        /// <summary>
        /// The RootTag and static constructor sit inside the IMessageSchema region here. That
        /// affects only editor folding, not behaviour.
        /// </summary>
        public class EPJEkstrakt_2008_02_20 : IMessageSchema
        {
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "EPJEkstrakt.xsd";
            /// <summary>
            /// Key for EPJ extracts.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/epj/EPJEkstrakt/2008-02-20";
            /// <summary>
            /// Resource under the nested EPJ.EPJEkstrakt folder; the folder nesting is part of the
            /// resource name.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt.Schemas.EPJEkstrakt.xsd";
            public static XmlSchema schema;

            #region IMessageSchema Members

            /// <summary>
            /// Root element "Node" under the EPJEkstrakt namespace. The XmlRoot namespace must
            /// match the Namespace constant for deserialisation to find this type.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Node", IsNullable = false, Namespace= "http://www.kith.no/xmlstds/epj/EPJEkstrakt/2008-02-20")]
// ReSharper disable InconsistentNaming
            public class RootTag : EPJ.EPJEkstrakt.XmlClasses.Node
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up as the first of the EPJ schemas.
            /// </summary>
            static EPJEkstrakt_2008_02_20()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                // Same null check as in the other classes, written with the constant first;
                // behaviour is identical.
                if ( null == stream ) throw new Exception( string.Format( "Unable to load schemafile: {0}", schemaFile ) );
                schema = XmlSchema.Read( XmlReader.Create( stream, _settings ), null );
            }

            public MessageType MessageType
            {
                // EPJEKSTRAKT is returned only by this class.
                get { return MessageType.EPJEKSTRAKT; }
            }

            public MessageVersion MessageVersion
            {
                // v10, the only EPJ extract version registered.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                // Returns RootTag with root element Node, declared inside the region above.
                get { return typeof(RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }
            #endregion
        }

        public class EPJCave_2008_02_20 : IMessageSchema
        {
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "EPJ-cave-mv.xsd";
            /// <summary>
            /// Key for the EPJ Cave message; its path segment epj1 differs from the epj2 and epj3
            /// keys of the sibling classes.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/epj/epj1/2008-02-20";
            /// <summary>
            /// Resource under the nested EPJ.EPJCave folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.Schemas.EPJ-cave-mv.xsd";
            public static XmlSchema schema;

            #region IMessageSchema Members

            /// <summary>
            /// Root element Cave under the epj1 namespace.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Cave", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/epj/epj1/2008-02-20")]
// ReSharper disable InconsistentNaming
            public class RootTag : EPJ.EPJCave.XmlClasses.Cave
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up right after the EPJ extract schema.
            /// </summary>
            static EPJCave_2008_02_20()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (null == stream) throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            public MessageType MessageType
            {
                // EPJCAVE is returned only by this class.
                get { return MessageType.EPJCAVE; }
            }

            public MessageVersion MessageVersion
            {
                // v10, the only Cave version registered.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                get { return typeof(RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }
            #endregion
        }

        public class EPJJournalnotat_2008_02_20 : IMessageSchema
        {
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "EPJ-journalnotat-mv.xsd";
            /// <summary>
            /// Key for journal notes; epj2 in the path keeps it distinct from the other EPJ keys.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/epj/epj2/2008-02-20";
            /// <summary>
            /// Resource under the nested EPJ.EPJJournalnotat folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.Schemas.EPJ-journalnotat-mv.xsd";
            public static XmlSchema schema;

            #region IMessageSchema Members

            /// <summary>
            /// Root element Notater under the epj2 namespace.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Notater", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
// ReSharper disable InconsistentNaming
            public class RootTag : EPJ.EPJJournalnotat.XmlClasses.Notater
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the Cave schema.
            /// </summary>
            static EPJJournalnotat_2008_02_20()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (null == stream) throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }
 
            public MessageType MessageType
            {
                // EPJJOURNALNOTAT is returned only by this class.
                get { return MessageType.EPJJOURNALNOTAT; }
            }

            public MessageVersion MessageVersion
            {
                // v10, the only journal note version registered.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                get { return typeof(RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }
            #endregion
        }

        public class EPJLegemiddel_2008_02_20 : IMessageSchema
        {
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "EPJ-legemiddel-mv.xsd";
            /// <summary>
            /// Key for the drug list message; epj3 in the path keeps it distinct.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/epj/epj3/2008-02-20";
            /// <summary>
            /// Resource under the nested EPJ.EPJLegemiddel folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.Schemas.EPJ-legemiddel-mv.xsd";
            public static XmlSchema schema;

            #region IMessageSchema Members

            /// <summary>
            /// Root element Legemidler under the epj3 namespace.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "Legemidler", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/epj/epj3/2008-02-20")]
// ReSharper disable InconsistentNaming
            public class RootTag : EPJ.EPJLegemiddel.XmlClasses.Legemidler
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the journal note schema.
            /// </summary>
            static EPJLegemiddel_2008_02_20()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (null == stream) throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }
            public MessageType MessageType
            {
                // EPJLEGEMIDDEL is returned only by this class.
                get { return MessageType.EPJLEGEMIDDEL; }
            }

            public MessageVersion MessageVersion
            {
                // v10, the only version registered for this message.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                get { return typeof(RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }
            #endregion
        }

        public class EPJTilleggsinfo_2008_02_20 : IMessageSchema
        {
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "EPJTilleggsinfo.xsd";
            /// <summary>
            /// Key for EPJ additional information.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/epj/EPJTilleggsinfo/2008-02-20";
            /// <summary>
            /// Resource under the nested EPJ.EPJTilleggsinfo folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJTilleggsinfo.Schemas.EPJTilleggsinfo.xsd";
            public static XmlSchema schema;

            #region IMessageSchema Members

            /// <summary>
            /// Root element tilleggsinfoEPJKomponent, lower-case first letter as XML names are
            /// case-sensitive.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "tilleggsinfoEPJKomponent", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/epj/EPJTilleggsinfo/2008-02-20")]
// ReSharper disable InconsistentNaming
            public class RootTag : EPJ.EPJTilleggsinfo.XmlClasses.tilleggsinfoEPJKomponent
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// The last EPJ schema parsed during registry start-up.
            /// </summary>
            static EPJTilleggsinfo_2008_02_20()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (null == stream) throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }
            public MessageType MessageType
            {
                // EPJTILLEGGSINFO is returned only by this class.
                get { return MessageType.EPJTILLEGGSINFO; }
            }

            public MessageVersion MessageVersion
            {
                // v10, the only version registered for this message.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                get { return typeof(RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }
            #endregion
        }

        /// <summary>
        /// MIGVersion, like the other constants, is taken as it stands and is not derived from the
        /// namespace or the class name.
        /// </summary>
        public class SysvakHendelseRequest_v10_2008_01_01 : IMessageSchema
        {
            /// <summary>
            /// Key for the event request; each of the six Sysvak classes has its own namespace
            /// path.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/sysvak/hendelserequest/2008-01-01";
            /// <summary>
            /// All six Sysvak classes carry this same label.
            /// </summary>
            public const string MIGVersion = "v1.2 2006-05-24";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "HendelseRequest.xsd";
            /// <summary>
            /// All Sysvak schemas share one Sysvak folder, unlike the XmlClasses, which sit in one
            /// namespace per message.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.Schemas.HendelseRequest.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// The bare base name HendelseRequest resolves through the using directive for its
            /// XmlClasses namespace. A second imported type with that name would make it ambiguous
            /// and stop compilation.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "HendelseRequest", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/sysvak/hendelserequest/2008-01-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : HendelseRequest
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// The first Sysvak schema parsed during registry start-up.
            /// </summary>
            static SysvakHendelseRequest_v10_2008_01_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // SYSVAKHENDELSEREQUEST is returned only by this class.
                get { return MessageType.SYSVAKHENDELSEREQUEST; }
            }

            public MessageVersion MessageVersion
            {
                // v10, as for all Sysvak classes.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class SysvakHendelseResponse_v10_2008_01_01 : IMessageSchema
        {
            /// <summary>
            /// Key for the event response.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/sysvak/hendelseresponse/2008-01-01";
            public const string MIGVersion = "v1.2 2006-05-24";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "HendelseResponse.xsd";
            /// <summary>
            /// Same Sysvak folder as the request schema.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.Schemas.HendelseResponse.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Base HendelseResponse, resolved through its own using directive, like the request.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "HendelseResponse", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/sysvak/hendelseresponse/2008-01-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : HendelseResponse
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the event request schema.
            /// </summary>
            static SysvakHendelseResponse_v10_2008_01_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // SYSVAKHENDELSERESPONSE is returned only by this class.
                get { return MessageType.SYSVAKHENDELSERESPONSE; }
            }

            public MessageVersion MessageVersion
            {
                // v10, as for all Sysvak classes.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class SysvakKodeverkRequest_v10_2008_01_01 : IMessageSchema
        {
            /// <summary>
            /// Key for the code list request.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/sysvak/kodeverkrequest/2008-01-01";
            public const string MIGVersion = "v1.2 2006-05-24";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "KodeverkRequest.xsd";
            /// <summary>
            /// Same Sysvak folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.Schemas.KodeverkRequest.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Base KodeverkRequest, resolved through its using directive.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "KodeverkRequest", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/sysvak/kodeverkrequest/2008-01-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : KodeverkRequest
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the event response schema.
            /// </summary>
            static SysvakKodeverkRequest_v10_2008_01_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // SYSVAKKODEVERKREQUEST is returned only by this class.
                get { return MessageType.SYSVAKKODEVERKREQUEST; }
            }

            public MessageVersion MessageVersion
            {
                // v10, as for all Sysvak classes.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class SysvakKodeverkResponse_v10_2008_01_01 : IMessageSchema
        {
            /// <summary>
            /// Key for the code list response.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/sysvak/kodeverkresponse/2008-01-01";
            public const string MIGVersion = "v1.2 2006-05-24";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "KodeverkResponse.xsd";
            /// <summary>
            /// Same Sysvak folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.Schemas.KodeverkResponse.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Base KodeverkResponse, resolved through its using directive.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "KodeverkResponse", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/sysvak/kodeverkresponse/2008-01-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : KodeverkResponse
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the code list request schema.
            /// </summary>
            static SysvakKodeverkResponse_v10_2008_01_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // SYSVAKKODEVERKRESPONSE is returned only by this class.
                get { return MessageType.SYSVAKKODEVERKRESPONSE; }
            }

            public MessageVersion MessageVersion
            {
                // v10, as for all Sysvak classes.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class SysvakSokRequest_v10_2008_01_01 : IMessageSchema
        {
            /// <summary>
            /// Key for the search request.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/sysvak/sokrequest/2008-01-01";
            public const string MIGVersion = "v1.2 2006-05-24";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "SokRequest.xsd";
            /// <summary>
            /// Same Sysvak folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.Schemas.SokRequest.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Base SokRequest, resolved through its using directive.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "SokRequest", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/sysvak/sokrequest/2008-01-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : SokRequest
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up after the code list response schema.
            /// </summary>
            static SysvakSokRequest_v10_2008_01_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // SYSVAKSOKREQUEST is returned only by this class.
                get { return MessageType.SYSVAKSOKREQUEST; }
            }

            public MessageVersion MessageVersion
            {
                // v10, as for all Sysvak classes.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class SysvakSokResponse_v10_2008_01_01 : IMessageSchema
        {
            /// <summary>
            /// Key for the search response.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/sysvak/sokresponse/2008-01-01";
            public const string MIGVersion = "v1.2 2006-05-24";
            /// <summary>
            /// Bare file name for callers.
            /// </summary>
            public const string SchemaFileName = "SokResponse.xsd";
            /// <summary>
            /// Same Sysvak folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.Schemas.SokResponse.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// Base SokResponse, resolved through its using directive.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "SokResponse", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/sysvak/sokresponse/2008-01-01")]
// ReSharper disable InconsistentNaming
            public class RootTag : SokResponse
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// The last Sysvak schema parsed during registry start-up.
            /// </summary>
            static SysvakSokResponse_v10_2008_01_01()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // SYSVAKSOKRESPONSE is returned only by this class.
                get { return MessageType.SYSVAKSOKRESPONSE; }
            }

            public MessageVersion MessageVersion
            {
                // v10, as for all Sysvak classes.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        public class Vederlagstrekk_2009_12_16 : IMessageSchema
        {
            /// <summary>
            /// Key for this message; its path segment is innrapporteringtrekk, not the class name.
            /// </summary>
            public const string Namespace = "http://www.kith.no/xmlstds/nav/innrapporteringtrekk/2010-02-04";
            /// <summary>
            /// Version label for callers, compiled into them as a const.
            /// </summary>
            public const string MIGVersion = "v1.0 2010-02-04";
            /// <summary>
            /// The file name follows the InnrapporteringTrekk schema, not the class name.
            /// </summary>
            public const string SchemaFileName = "InnrapporteringTrekk-2010-02-04.xsd";
            /// <summary>
            /// Resource in the Vederlagstrekk folder.
            /// </summary>
            private const string schemaFile = "Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk.Schemas.InnrapporteringTrekk-2010-02-04.xsd";
            public static XmlSchema schema;

            /// <summary>
            /// The registered namespace and the element name come from the InnrapporteringTrekk
            /// schema. The class name is not used for lookup, so the namespace string is what must
            /// match incoming documents.
            /// </summary>
            [System.Serializable]
            [XmlRoot(ElementName = "InnrapporteringTrekk", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/nav/innrapporteringtrekk/2010-02-04")]
// ReSharper disable InconsistentNaming
            public class RootTag : InnrapporteringTrekk
// ReSharper restore InconsistentNaming
            {
            }

            /// <summary>
            /// Parsed during registry start-up just before the two Rekvisisjon schemas.
            /// </summary>
            static Vederlagstrekk_2009_12_16()
            {
                Stream stream = _resourceAssembly.GetManifestResourceStream(schemaFile);
                if (stream == null)
                    throw new Exception(string.Format("Unable to load schemafile: {0}", schemaFile));
                schema = XmlSchema.Read(XmlReader.Create(stream, _settings), null);
            }

            #region IMessageSchema Members

            public MessageType MessageType
            {
                // VEDERLAGSTREKK is returned only by this class.
                get { return MessageType.VEDERLAGSTREKK; }
            }

            public MessageVersion MessageVersion
            {
                // v10, the only version registered for this message.
                get { return MessageVersion.v10; }
            }

            public Type RootTagType
            {
                // Returns RootTag with element InnrapporteringTrekk.
                get { return typeof (RootTag); }
            }

            public string OverrideMsgHeadEncoding
            {
                get { return null; }
            }

            #endregion
        }

        /// <summary>
        /// Contract each registered message class fulfils so callers can go from a namespace URI to
        /// its message kind, version, serialization root and header encoding. The implementations
        /// hold no per-instance state, so the single instance stored per namespace can be shared.
        /// </summary>
        public interface IMessageSchema
        {
            /// <summary>
            /// The value GetNamespaceMessageType hands back for a registered namespace.
            /// </summary>
            MessageType MessageType { get; }
            /// <summary>
            /// Fixed per class; nothing reads it from a document.
            /// </summary>
            MessageVersion MessageVersion { get; }
            /// <summary>
            /// Must be a type carrying an XmlRoot whose namespace equals the registered key,
            /// otherwise XmlSerializer will not accept the root element of a matching document.
            /// </summary>
            Type RootTagType { get; }
            /// <summary>
            /// Null means no override. A non-null value, such as "UTF-8" in the v1.5 and v1.6 Po
            /// classes, is the encoding those classes ask for on the message header.
            /// </summary>
            string OverrideMsgHeadEncoding { get; }
        }

        /// <summary>
        /// Set only in the static constructor. The nested static constructors dereference it, so
        /// they must not run before Namespaces' constructor has assigned it.
        /// </summary>
        private static Assembly _resourceAssembly;
        /// <summary>
        /// Shared by every schema read in this file. Its DTD and resolver settings are applied in
        /// the static constructor, before any nested type loads a schema.
        /// </summary>
        private static readonly XmlReaderSettings _settings = new XmlReaderSettings();
        /// <summary>
        /// Keys are namespace URIs lowered with ToLower. Every lookup lowers its argument the same
        /// way, so matching ignores case. Only the message classes added in the static constructor
        /// are here. The shared schemas (Felleskomponent1, Kith, XmlDSIG, XMLSchema) are not keys.
        /// Neither is Fenrerel_v10_2004_01_01, which has no Namespace constant.
        /// </summary>
        private static Dictionary<string, IMessageSchema> _supportedNamespaces = new Dictionary<string, IMessageSchema>();
        /// <summary>
        /// Guards the one-time setup in the static constructor.
        /// </summary>
        private static readonly object _lockObj = new object( );

        /// <summary>
        /// Runs once, before the first use of any static member of Namespaces. The order inside
        /// matters: _settings and _resourceAssembly must be set before the first Add, because each
        /// "new X()" below runs X's static constructor. That constructor reads its schema through
        /// _resourceAssembly and _settings. Reading X.Namespace alone does not start that load,
        /// since the value is a const compiled into the call site.
        /// </summary>
        static Namespaces()
        {
            // Holds _lockObj for the whole setup, so the settings changes and all registrations
            // happen under one lock; no other code in this class takes that lock.
            lock (_lockObj)
            {
                // Returns early if the assembly is already set, so the registrations and settings
                // changes below happen at most once even if this block is entered again.
                if (_resourceAssembly != null)
                    return;
                // DTD processing is enabled because schema files may carry a DOCTYPE. With it
                // prohibited, XmlReader throws on reading such a schema.
                _settings.ProhibitDtd = false;
                // External references met while reading schemas go through this resolver, not the
                // default one.
                _settings.XmlResolver = new XmlResourceResolver();
                // Schemas are embedded in this library's own assembly, so resource names below are
                // looked up here regardless of the caller.
                _resourceAssembly = Assembly.GetExecutingAssembly();

                // Each registration creates the message class, and that loads and parses its
                // embedded XSD now. A missing resource or a malformed schema therefore fails the
                // whole Namespaces type initialisation, not just that message type. Dictionary.Add
                // throws on a duplicate key, so two classes with the same Namespace, or with
                // namespaces that differ only in letter case, also stop initialisation.
                _supportedNamespaces.Add(Dialogmelding_2006_10_11.Namespace.ToLower(), new Dialogmelding_2006_10_11());
                // The undated Epikrise key and the two dated ones are distinct strings, so their
                // order here has no effect on lookups.
                _supportedNamespaces.Add(Epikrise.Namespace.ToLower(), new Epikrise());
                _supportedNamespaces.Add(Epikrise_2006_09_23.Namespace.ToLower(), new Epikrise_2006_09_23());
                _supportedNamespaces.Add(Epikrise_v12_2012_02_15.Namespace.ToLower(), new Epikrise_v12_2012_02_15());
                // The three Henvisning classes are added v1.0, v0.91, v1.1; the order only decides
                // which schema is parsed first.
                _supportedNamespaces.Add(Henvisning_v10_2005_07_08.Namespace.ToLower(), new Henvisning_v10_2005_07_08());
                _supportedNamespaces.Add(Henvisning_v091_2003_10_13.Namespace.ToLower(), new Henvisning_v091_2003_10_13());
                _supportedNamespaces.Add(Henvisning_v11_2012_02_15.Namespace.ToLower(), new Henvisning_v11_2012_02_15());
                // The header namespace is registered like a message, so GetNamespaceRoot also
                // resolves the MsgHead root type.
                _supportedNamespaces.Add(MsgHead_2006_05_24.Namespace.ToLower(), new MsgHead_2006_05_24());
                // Both AppRec classes are registered; their keys differ only in the date segment.
                _supportedNamespaces.Add(AppRec_v1_2004_11_21.Namespace.ToLower(), new AppRec_v1_2004_11_21());
                _supportedNamespaces.Add(AppRec_v11.Namespace.ToLower(), new AppRec_v11());
                // The const Namespace is read without running this class's static constructor, but
                // new then runs it, and its field initializers assign MIGVersion and schemaFile
                // before the schema is read.
                _supportedNamespaces.Add(PoOverforingMedisinskeOpplysninger_v14_2008_02_20.Namespace.ToLower(), new PoOverforingMedisinskeOpplysninger_v14_2008_02_20());
                _supportedNamespaces.Add(PoInnleggelsesrapport_v14_2008_02_20.Namespace.ToLower(), new PoInnleggelsesrapport_v14_2008_02_20());
                _supportedNamespaces.Add(PoKonsultasjon_v14_2008_02_20.Namespace.ToLower(), new PoKonsultasjon_v14_2008_02_20());
                _supportedNamespaces.Add(PoMeldingFravar_v14_2008_02_20.Namespace.ToLower(), new PoMeldingFravar_v14_2008_02_20());
                _supportedNamespaces.Add(PoOrienteringOmTjenestetilbud_v14_2008_02_20.Namespace.ToLower(), new PoOrienteringOmTjenestetilbud_v14_2008_02_20());
                _supportedNamespaces.Add(PoPasientlogistikk_v14_2008_02_20.Namespace.ToLower(), new PoPasientlogistikk_v14_2008_02_20());
                _supportedNamespaces.Add(PoTverrfagligEpikrise_v14_2008_02_20.Namespace.ToLower(), new PoTverrfagligEpikrise_v14_2008_02_20());
                // Start of the Po v1.5 registrations; each of these instances returns UTF-8 from
                // OverrideMsgHeadEncoding.
                _supportedNamespaces.Add(PoHelseopplysningerTilLege_v15_2009_06_30.Namespace.ToLower(), new PoHelseopplysningerTilLege_v15_2009_06_30());
                _supportedNamespaces.Add(PoHelseopplysningerVedSoknad_v15_2009_06_30.Namespace.ToLower(), new PoHelseopplysningerVedSoknad_v15_2009_06_30());
                _supportedNamespaces.Add(PoOverforingMedisinskeOpplysninger_v15_2009_06_30.Namespace.ToLower(), new PoOverforingMedisinskeOpplysninger_v15_2009_06_30());
                _supportedNamespaces.Add(PoInnleggelsesrapport_v15_2009_06_30.Namespace.ToLower(), new PoInnleggelsesrapport_v15_2009_06_30());
                _supportedNamespaces.Add(PoMeldingFravar_v15_2009_06_30.Namespace.ToLower(), new PoMeldingFravar_v15_2009_06_30());
                _supportedNamespaces.Add(PoOrienteringOmTjenestetilbud_v15_2009_06_30.Namespace.ToLower(), new PoOrienteringOmTjenestetilbud_v15_2009_06_30());
                _supportedNamespaces.Add(PoPasientlogistikk_v15_2009_06_30.Namespace.ToLower(), new PoPasientlogistikk_v15_2009_06_30());
                _supportedNamespaces.Add(PoTverrfagligEpikrise_v15_2009_06_30.Namespace.ToLower(), new PoTverrfagligEpikrise_v15_2009_06_30());
                // Start of the Po v1.6 registrations.
                _supportedNamespaces.Add(PoHelseopplysningerTilLege_v16_2012_04_01.Namespace.ToLower(), new PoHelseopplysningerTilLege_v16_2012_04_01());
                _supportedNamespaces.Add(PoHelseopplysninger_v16_2012_04_01.Namespace.ToLower(), new PoHelseopplysninger_v16_2012_04_01());
                _supportedNamespaces.Add(PoOverforingMedisinskeOpplysninger_v16_2012_04_01.Namespace.ToLower(), new PoOverforingMedisinskeOpplysninger_v16_2012_04_01());
                _supportedNamespaces.Add(PoInnleggelsesrapport_v16_2012_04_01.Namespace.ToLower(), new PoInnleggelsesrapport_v16_2012_04_01());
                _supportedNamespaces.Add(PoOrienteringOmTjenestetilbud_v16_2012_04_01.Namespace.ToLower(), new PoOrienteringOmTjenestetilbud_v16_2012_04_01());
                _supportedNamespaces.Add(PoPasientlogistikk_v16_2012_04_01.Namespace.ToLower(), new PoPasientlogistikk_v16_2012_04_01());
                _supportedNamespaces.Add(PoTverrfagligEpikrise_v16_2012_04_01.Namespace.ToLower(), new PoTverrfagligEpikrise_v16_2012_04_01());
                // Labsvar classes are added newest first; lookups are unaffected by that order.
                _supportedNamespaces.Add(Labsvar_v14_2012_02_15.Namespace.ToLower(), new Labsvar_v14_2012_02_15());
                _supportedNamespaces.Add(Labsvar_v13_2008_12_01.Namespace.ToLower(), new Labsvar_v13_2008_12_01());
                _supportedNamespaces.Add(Labsvar_v12_2005_03_14.Namespace.ToLower(), new Labsvar_v12_2005_03_14());
                _supportedNamespaces.Add(Labsvar_v11_2004_09_14.Namespace.ToLower(), new Labsvar_v11_2004_09_14());
                // The five EPJ classes follow; their keys differ by path segment.
                _supportedNamespaces.Add(EPJEkstrakt_2008_02_20.Namespace.ToLower(), new EPJEkstrakt_2008_02_20());
                _supportedNamespaces.Add(EPJCave_2008_02_20.Namespace.ToLower(), new EPJCave_2008_02_20());
                _supportedNamespaces.Add(EPJJournalnotat_2008_02_20.Namespace.ToLower(), new EPJJournalnotat_2008_02_20());
                _supportedNamespaces.Add(EPJLegemiddel_2008_02_20.Namespace.ToLower(), new EPJLegemiddel_2008_02_20());
                _supportedNamespaces.Add(EPJTilleggsinfo_2008_02_20.Namespace.ToLower(), new EPJTilleggsinfo_2008_02_20());
                // BehandlerKrav is added between the EPJ and Sysvak groups.
                _supportedNamespaces.Add(BehandlerKrav_v12_2006_12_20.Namespace.ToLower(), new BehandlerKrav_v12_2006_12_20());
                // The six Sysvak classes follow, each with its own namespace path.
                _supportedNamespaces.Add(SysvakHendelseRequest_v10_2008_01_01.Namespace.ToLower(), new SysvakHendelseRequest_v10_2008_01_01());
                _supportedNamespaces.Add(SysvakHendelseResponse_v10_2008_01_01.Namespace.ToLower(), new SysvakHendelseResponse_v10_2008_01_01());
                _supportedNamespaces.Add(SysvakKodeverkRequest_v10_2008_01_01.Namespace.ToLower(), new SysvakKodeverkRequest_v10_2008_01_01());
                _supportedNamespaces.Add(SysvakKodeverkResponse_v10_2008_01_01.Namespace.ToLower(), new SysvakKodeverkResponse_v10_2008_01_01());
                _supportedNamespaces.Add(SysvakSokRequest_v10_2008_01_01.Namespace.ToLower(), new SysvakSokRequest_v10_2008_01_01());
                _supportedNamespaces.Add(SysvakSokResponse_v10_2008_01_01.Namespace.ToLower(), new SysvakSokResponse_v10_2008_01_01());
                // Vederlagstrekk comes just before the two Rekvisisjon classes.
                _supportedNamespaces.Add(Vederlagstrekk_2009_12_16.Namespace.ToLower(), new Vederlagstrekk_2009_12_16());
                // If any earlier Add had thrown, this line would not run, and the whole Namespaces
                // type would be unusable rather than partly filled.
                _supportedNamespaces.Add(Rekvisisjon_v15_2008_02_15.Namespace.ToLower(), new Rekvisisjon_v15_2008_02_15());
                // The last registration; after it the dictionary is only read, so concurrent
                // lookups do not race with writes.
                _supportedNamespaces.Add(Rekvisisjon_v16_2012_02_15.Namespace.ToLower(), new Rekvisisjon_v16_2012_02_15());
            }
        }

        /// <summary>
        /// Returns the XmlSerializer root type for a namespace. Null or empty input and any
        /// unregistered namespace throw UnknownXmlNamespaceException. The sibling lookups return a
        /// sentinel for the same input, so use this one only where an unknown namespace is an
        /// error.
        /// </summary>
        public static Type GetNamespaceRoot(string ns)
        {
            // String.IsNullOrEmpty keeps ToLower from being called on null. The exception receives
            // the original ns, which may be null or empty.
            if (String.IsNullOrEmpty(ns))
                throw new UnknownXmlNamespaceException(ns);
            // Lowered to match the keys, which were lowered the same way when registered.
            string lowerNs = ns.ToLower();
            // ContainsKey and the indexer look the key up twice. The dictionary is written only
            // during type initialisation, so nothing can remove the key between the two calls.
            if (!_supportedNamespaces.ContainsKey(lowerNs))
                throw new UnknownXmlNamespaceException(ns);
            else
                return _supportedNamespaces[lowerNs].RootTagType;
        }

        /// <summary>
        /// Never throws for a missing namespace. Null, empty and unregistered namespaces all give
        /// MessageType.UNKNOWN, so callers must test for that value.
        /// </summary>
        public static MessageType GetNamespaceMessageType(string ns)
        {
            // Null and empty are answered before ToLower, which would throw NullReferenceException
            // on null.
            if (String.IsNullOrEmpty(ns))
                return MessageType.UNKNOWN;
            // A namespace that differs from a registered one only in letter case lowers to the
            // same key, so it gets that class's MessageType.
            string lowerNs = ns.ToLower();
            // An unregistered namespace, including a shared schema namespace such as the Kith one,
            // falls through to UNKNOWN.
            if (!_supportedNamespaces.ContainsKey(lowerNs))
                return MessageType.UNKNOWN;
            else
                return _supportedNamespaces[lowerNs].MessageType;
        }

        /// <summary>
        /// Returns null for null, empty or unregistered namespaces. Callers must null-check before
        /// reading MessageType, RootTagType or OverrideMsgHeadEncoding.
        /// </summary>
        public static IMessageSchema GetIMessageSchema(string ns)
        {
            // Null and empty give null before ToLower is reached.
            if (String.IsNullOrEmpty(ns))
                return null;
            // Lowered the same way as at registration, so any mix of upper and lower case in ns
            // matches.
            string lowerNs = ns.ToLower();
            // Returns the same stored instance on every call for a key, not a new object.
            if (!_supportedNamespaces.ContainsKey(lowerNs))
                return null;
            else
                return _supportedNamespaces[lowerNs];
        }

    }
}
