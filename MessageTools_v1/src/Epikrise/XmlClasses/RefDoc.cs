/*
 * Declares XmlSerializer mappings for parts of an Epikrise message. Each class is a set of public
 * fields whose attributes name the XML child elements, and reading or writing XML only fills or
 * emits those fields, with no logic of its own. The classes nest through their fields: InfItem
 * holds an Origin, which holds an HCP, and RefDoc holds a Content whose children are kept as raw
 * XmlElement nodes. Leaf values are either strings or the TS, CS, CV and PQ types from the Kith
 * namespace. Every XmlElementAttribute here sets IsNullable=false, so a null field is left out of
 * the output rather than written as a nil element.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Maps a RefDoc element. A document can be referenced through __FileReference or carried
    /// inline in __Content; the class requires neither and does not stop both from being set.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("RefDoc", IsNullable=false)]
    [System.SerializableAttribute()]
    public class RefDoc {
        
        /// <summary>
        /// The typeof in this and the other Kith-typed attributes equals the field's own type, so
        /// the element name is fixed and no derived type gets a separate mapping.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IssueDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __IssueDate;
        
        /// <summary>
        /// CS-typed code. XmlSerializer rejects the mapping when the serializer is built if the
        /// typeof given is neither the field type nor derived from it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MsgType", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgType;
        
        /// <summary>
        /// DataType="string" maps the field to xs:string, so the text is written as given, escaped
        /// only as XML requires.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Id;
        
        /// <summary>
        /// Free text; the serializer does not check that the value is a valid media type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MimeType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __MimeType;
        
        /// <summary>
        /// Free-text description. A null value writes no element, and an empty string writes an
        /// empty Description element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Description", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Description;
        
        /// <summary>
        /// Compression is a CS-typed code like __MsgType and is mapped the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Compression", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Compression;
        
        /// <summary>
        /// DataType="anyURI" types the element as xs:anyURI, while the field stays a plain string
        /// that is written as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FileReference", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="anyURI")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __FileReference;
        
        /// <summary>
        /// Written as a Content element whose child nodes come straight from Content.Any.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Content", typeof(Content), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Content __Content;
    }
    
    /// <summary>
    /// Has no fixed children. When reading, every child element of Content is collected into Any as
    /// a DOM node; when writing, each node in Any is written back in array order. A null or empty
    /// Any gives an empty Content element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("Content")]
    [System.SerializableAttribute()]
    public class Content {
        
        /// <summary>
        /// An XmlAnyElement with no name catches any element. It is the only member, so nothing
        /// inside Content is mapped to a typed field. Unlike the other fields, it has no
        /// EditorBrowsable attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }
    
    /// <summary>
    /// Pairs an identifier string with a CS-typed kind; lists of these can be kept in
    /// AdditionalIdCollection.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("AdditionalId", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AdditionalId {
        
        /// <summary>
        /// Free-text identifier; the serializer places no format or length limit on it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Id;
        
        /// <summary>
        /// CS-typed Type element that goes with __Id.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Type", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
    }
    
    /// <summary>
    /// Carries the same IssueDate, MsgType and Id elements as the first three fields of RefDoc,
    /// with the same mappings, and nothing else.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("AssRequest", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AssRequest {
        
        /// <summary>
        /// Same element name and Kith type as RefDoc.__IssueDate, so both can be read and written
        /// alike.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IssueDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __IssueDate;
        
        [System.Xml.Serialization.XmlElementAttribute("MsgType", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgType;
        
        /// <summary>
        /// Plain string Id, mapped to xs:string like the other text fields.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Id;
    }
    
    /// <summary>
    /// Maps a PatientPrecaution: free-text __Precaution plus optional start and end times.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("PatientPrecaution", IsNullable=false)]
    [System.SerializableAttribute()]
    public class PatientPrecaution {
        
        [System.Xml.Serialization.XmlElementAttribute("Precaution", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Precaution;
        
        /// <summary>
        /// StartDateTime and EndDateTime are separate optional TS elements; nothing here checks
        /// their order or requires both.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("StartDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;
        
        [System.Xml.Serialization.XmlElementAttribute("EndDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;
    }
    
    /// <summary>
    /// Maps a PlannedEvent with CS-typed planning codes, TS-typed dates, a PQ-typed expected delay,
    /// several free-text notes and a nested TransportArr. Any member left null is simply not
    /// written.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("PlannedEvent", IsNullable=false)]
    [System.SerializableAttribute()]
    public class PlannedEvent {
        
        /// <summary>
        /// PlanningStage and StatusOfPlan are separate CS codes; nothing here ties one value to the
        /// other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PlanningStage", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __PlanningStage;
        
        [System.Xml.Serialization.XmlElementAttribute("StatusOfPlan", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __StatusOfPlan;
        
        /// <summary>
        /// Free-text comment about the plan.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PlanComment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __PlanComment;
        
        /// <summary>
        /// PlanningDate and ScheduledDate are independent TS fields, and no order between them is
        /// enforced.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PlanningDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __PlanningDate;
        
        [System.Xml.Serialization.XmlElementAttribute("ScheduledDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __ScheduledDate;
        
        /// <summary>
        /// AdviceSentTo is CS-typed, so it holds a code and not a free-text recipient.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AdviceSentTo", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __AdviceSentTo;
        
        /// <summary>
        /// ExpectedDelay is the only PQ-typed field in these classes; __CommentExpDuration below
        /// holds free text alongside it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ExpectedDelay", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __ExpectedDelay;
        
        [System.Xml.Serialization.XmlElementAttribute("CommentExpDuration", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __CommentExpDuration;
        
        /// <summary>
        /// Preparation and Advice are plain strings written as separate elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Preparation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Preparation;
        
        [System.Xml.Serialization.XmlElementAttribute("Advice", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Advice;
        
        /// <summary>
        /// Nested TransportArr element; a null value leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TransportArr", typeof(TransportArr), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TransportArr __TransportArr;
    }
    
    /// <summary>
    /// Maps a Service with ServId and MedSpecialty typed as CV and AdmCat typed as CS. Moving a
    /// field between the two Kith types changes its typeof as well as the field type.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Service", IsNullable=false)]
    [System.SerializableAttribute()]
    public class Service {
        
        [System.Xml.Serialization.XmlElementAttribute("ServId", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __ServId;
        
        [System.Xml.Serialization.XmlElementAttribute("MedSpecialty", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __MedSpecialty;
        
        /// <summary>
        /// AdmCat uses CS, unlike the two CV fields above.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AdmCat", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __AdmCat;
    }
    
    /// <summary>
    /// Maps a ReportedEvent that has only a start and an end time, both optional.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("ReportedEvent", IsNullable=false)]
    [System.SerializableAttribute()]
    public class ReportedEvent {
        
        [System.Xml.Serialization.XmlElementAttribute("StartDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;
        
        [System.Xml.Serialization.XmlElementAttribute("EndDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;
    }
    
    /// <summary>
    /// Maps an EventLocation: a CS-typed role, an optional time span and a nested Location. Lists
    /// of these can be kept in EventLocationCollection.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("EventLocation", IsNullable=false)]
    [System.SerializableAttribute()]
    public class EventLocation {
        
        [System.Xml.Serialization.XmlElementAttribute("Role", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;
        
        [System.Xml.Serialization.XmlElementAttribute("StartDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;
        
        [System.Xml.Serialization.XmlElementAttribute("EndDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;
        
        /// <summary>
        /// Nested Location element, mapped under the name Location.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Location", typeof(Location), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Location __Location;
    }
    
    /// <summary>
    /// Maps an InfItem. ResultItem, Medication and Observation are separate optional fields, each
    /// written under its own element name when set, and nothing here limits an InfItem to just one
    /// of them.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("InfItem", IsNullable=false)]
    [System.SerializableAttribute()]
    public class InfItem {
        
        [System.Xml.Serialization.XmlElementAttribute("ResultItem", typeof(ResultItem), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ResultItem __ResultItem;
        
        [System.Xml.Serialization.XmlElementAttribute("Medication", typeof(Medication), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Medication __Medication;
        
        [System.Xml.Serialization.XmlElementAttribute("Observation", typeof(Observation), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Observation __Observation;
        
        /// <summary>
        /// CS-typed Type element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Type", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
        
        /// <summary>
        /// The item's time span and OrgDate are independent TS fields.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("StartDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;
        
        [System.Xml.Serialization.XmlElementAttribute("EndDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;
        
        [System.Xml.Serialization.XmlElementAttribute("OrgDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __OrgDate;
        
        /// <summary>
        /// Origin nests a role and an HCP element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Origin", typeof(Origin), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Origin __Origin;
        
        /// <summary>
        /// Because the XmlElementAttribute sits on a collection field, each item is written as a
        /// repeated RelHCProvider element directly inside InfItem, with no wrapping element. On
        /// reading, those elements are added through RelHCProviderCollection.Add(RelHCProvider),
        /// and a null or empty collection writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RelHCProvider", typeof(RelHCProvider), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public RelHCProviderCollection __RelHCProviderCollection;
    }
    
    /// <summary>
    /// Links a CS-typed Role to an HCP element; both are optional.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Origin", IsNullable=false)]
    [System.SerializableAttribute()]
    public class Origin {
        
        [System.Xml.Serialization.XmlElementAttribute("Role", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;
        
        [System.Xml.Serialization.XmlElementAttribute("HCP", typeof(HCP), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public HCP __HCP;
    }
}
