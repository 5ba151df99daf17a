/*
 * Maps one event of an epicrisis, and events can nest: __EventCollection holds child Event
 * elements, so events form a tree of any depth. Beside that list sit single coded values, a
 * planned or a reported sub-element, an expected duration, an integer id and several repeated
 * lists. XmlSerializer sees only the public double-underscore fields. The XmlIgnore properties add
 * accessors and one enumerator per list, each cached in its own private field so that walking one
 * list never moves another.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	
	
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute("Event", IsNullable=false)]
    public class Event : IReportedEventParent, ICommentCollectionParent, IRelServProviderCollectionParent
    {

        /// <summary>
        /// One cache per list. RelServProviderEnumerator fills its field directly in this class,
        /// while the other five are passed by ref to CollectionHelper.
        /// </summary>
        private System.Collections.IEnumerator _assRequestEnum;
        private System.Collections.IEnumerator _codedCommentEnum;
        private System.Collections.IEnumerator _commentEnum;
        private System.Collections.IEnumerator _eventLocationEnum;
        private System.Collections.IEnumerator _infItemEnum;
        private System.Collections.IEnumerator _relServProviderEnumerator;

        /// <summary>
        /// PlannedEvent and ReportedEvent are separate optional fields, and nothing here stops both
        /// from being set. A null one simply leaves its element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PlannedEvent", Type = typeof(PlannedEvent), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PlannedEvent __PlannedEvent;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ReportedEvent", Type = typeof(ReportedEvent), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ReportedEvent __ReportedEvent;
        
        /// <summary>
        /// ServType, Recipient, Priority and AdmOutcome are each a single CS code. A null field
        /// leaves that element out, since IsNullable is false.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ServType", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ServType;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Recipient", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Recipient;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Priority", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Priority;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "AdmOutcome", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __AdmOutcome;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ExpDuration", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __ExpDuration;
        
        /// <summary>
        /// xs:integer has no size limit, so XmlSerializer requires a string member for it. The id
        /// can therefore be of any length without overflow, and callers convert it to a number
        /// themselves.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Id", DataType="integer", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Id;
        
        /// <summary>
        /// Child events are written as repeated Event elements directly inside this one, which is
        /// how the tree nests. There is no accessor property for this list, so the field is used
        /// directly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Event", Type = typeof(Event), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public EventCollection __EventCollection;
        
        /// <summary>
        /// Service is a single nested element, not a list, unlike the collections that follow.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Service", Type = typeof(Service), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Service __Service;
        
        /// <summary>
        /// Each RelServProvider item becomes its own repeated element with no wrapper element. The
        /// same holds for the AssRequest, EventLocation, InfItem, Comment and CodedComment lists
        /// below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "RelServProvider", Type = typeof(RelServProvider), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RelServProviderCollection __RelServProviderCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "AssRequest", Type = typeof(AssRequest), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AssRequestCollection __AssRequestCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "EventLocation", Type = typeof(EventLocation), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EventLocationCollection __EventLocationCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "InfItem", Type = typeof(InfItem), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InfItemCollection __InfItemCollection;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Comment", Type = typeof(Comment), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CommentCollection __CommentCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "CodedComment", Type = typeof(CodedComment), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CodedCommentCollection __CodedCommentCollection;
        
        /// <summary>
        /// AssRequestEnum, EventLocationEnum, InfItemEnum and CodedCommentEnum pass the raw field
        /// to CollectionHelper, together with their own cache by ref. This lets the helper create
        /// the enumerator once and keep it for later reads.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator AssRequestEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(__AssRequestCollection, ref _assRequestEnum);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator EventLocationEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(__EventLocationCollection, ref _eventLocationEnum);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator InfItemEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(__InfItemCollection, ref _infItemEnum);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator CodedCommentEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(__CodedCommentCollection, ref _codedCommentEnum);
            }
        }

        /// <summary>
        /// Reads through the CommentCollection property instead of the field. Both give the same
        /// reference, since that getter returns the field unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator CommentEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(this.CommentCollection, ref _commentEnum);
            }
        }

        /// <summary>
        /// Plain pass-through to __CommentCollection. Setting it does not touch _commentEnum.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CommentCollection CommentCollection
        {
            get
            {
                return __CommentCollection;
            }
            set
            {
                __CommentCollection = value;
            }
        }

        /// <summary>
        /// Wraps __ReportedEvent without any check, so setting null drops the ReportedEvent element
        /// from the next serialized output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ReportedEvent ReportedEvent
        {
            get
            {
                return __ReportedEvent;
            }
            set
            {
                __ReportedEvent = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator RelServProviderEnumerator
        {
            get
            {
                // With no list there is nothing to walk, so null is returned and the cache stays
                // empty. A later read, after a collection has been set, creates the enumerator.
                if (__RelServProviderCollection == null)
                {
                    return null;
                }
                // Created once and then reused: every later read returns this same enumerator. A
                // caller that calls MoveNext therefore continues where the previous caller
                // stopped, unless it calls Reset itself.
                if (_relServProviderEnumerator == null)
                {
                    _relServProviderEnumerator = __RelServProviderCollection.GetEnumerator();
                }
                return _relServProviderEnumerator;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public RelServProviderCollection RelServProviderCollection
        {
            get
            {
                return __RelServProviderCollection;
            }
            // Assigning a new list leaves _relServProviderEnumerator as it is. An enumerator that
            // was already created keeps walking the collection it came from, not the new one.
            set
            {
                __RelServProviderCollection = value;
            }
        }
    }
} 
