/*
 * Maps a row of dbo.message_info_envelope for LINQ to SQL and converts it to and from the three
 * envelope-carrying message types: MIME, ebXML and EdiStor. Each row belongs to one message_info
 * through message_info_id and owns a set of message_log_envelope rows. The association setters and
 * the set's callbacks keep both ends of each link in step and raise the change events used for
 * tracking. Going in, a typed populateFromUL zeroes the incoming envelope id and adds a new log
 * envelope built from it. Going out, populateToUL reads only the first log envelope, picks the
 * result type from its EnvelopeType, and lets message_info fill the shared fields.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    /// <summary>
    /// The three IPopulate pairings give one overload pair per envelope kind, and the parameterless
    /// populateToUL at the end chooses among them.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.message_info_envelope")]
    public class message_info_envelope : INotifyPropertyChanging, INotifyPropertyChanged,
       IPopulate<message_info_envelope, ULMessageInfoEnvelopeMime>,
       IPopulate<message_info_envelope, ULMessageInfoEnvelopeEbxml>,
       IPopulate<message_info_envelope, ULMessageInfoEnvelopeEdiStor>
    {
        /// <summary>
        /// This one static instance, with an empty property name, is sent for every change, so a
        /// PropertyChanging listener learns that the entity is about to change but not which
        /// property.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs
            = new System.ComponentModel.PropertyChangingEventArgs(global::System.String.Empty);

        private int _message_info_envelope_id;

        private int _message_info_id;

        private EntitySet<message_log_envelope> _message_log_envelopes;

        private EntityRef<message_info> _message_info;

        public message_info_envelope()
        {
            // The set runs the attach callback for each entity added and the detach callback for
            // each one removed, so adding a child here also points the child back at this
            // envelope.
            this._message_log_envelopes = new EntitySet<message_log_envelope>(new Action<message_log_envelope>(this.attach_message_log_envelopes), new Action<message_log_envelope>(this.detach_message_log_envelopes));
            this._message_info = default(EntityRef<message_info>);
        }

        /// <summary>
        /// The database generates this identity key, and AutoSync.OnInsert copies it back after
        /// insert, so it reads 0 on a new, unsaved instance.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_info_envelope_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int message_info_envelope_id
        {
            get
            {
                return this._message_info_envelope_id;
            }
            set
            {
                // Assigning an equal value is a no-op, so no events fire and the row is not marked
                // modified.
                if ((this._message_info_envelope_id != value))
                {
                    this.SendPropertyChanging();
                    this._message_info_envelope_id = value;
                    this.SendPropertyChanged("message_info_envelope_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_info_id", DbType = "Int NOT NULL")]
        public int message_info_id
        {
            get
            {
                return this._message_info_id;
            }
            set
            {
                if ((this._message_info_id != value))
                {
                    // Once the parent reference has been loaded or assigned, the raw key is
                    // locked; switch parents by assigning message_info, which writes
                    // _message_info_id itself.
                    if (this._message_info.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._message_info_id = value;
                    this.SendPropertyChanged("message_info_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_info_envelope_message_log_envelope", Storage = "_message_log_envelopes", ThisKey = "message_info_envelope_id", OtherKey = "message_info_envelope_id")]
        public EntitySet<message_log_envelope> message_log_envelopes
        {
            get
            {
                return this._message_log_envelopes;
            }
            set
            {
                // Assign replaces the set's contents in place, so detach runs for the entities
                // removed and attach runs for the ones added.
                this._message_log_envelopes.Assign(value);
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting this reference to null marks the envelope for deletion on the
        /// next submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_info_message_info_envelope", Storage = "_message_info", ThisKey = "message_info_id", OtherKey = "message_info_id", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
        public message_info message_info
        {
            get
            {
                return this._message_info.Entity;
            }
            set
            {
                message_info previousValue = this._message_info.Entity;
                // The second test lets the first assignment run even when value equals the
                // still-unset entity, so assigning null to a fresh instance still marks the
                // reference as assigned.
                if (((previousValue != value)
                            || (this._message_info.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The old link is removed on both sides before the new one is made.
                    if ((previousValue != null))
                    {
                        this._message_info.Entity = null;
                        previousValue.message_info_envelopes.Remove(this);
                    }
                    this._message_info.Entity = value;
                    // Example: moving from a parent with id 5 to one with id 8 removes this
                    // envelope from parent 5's set and adds it to parent 8's. It then sets
                    // _message_info_id to 8 directly, which skips the locked key setter.
                    if ((value != null))
                    {
                        value.message_info_envelopes.Add(this);
                        this._message_info_id = value.message_info_id;
                    }
                    else
                    {
                        this._message_info_id = default(int);
                    }
                    this.SendPropertyChanged("message_info");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The EntitySet calls this when a log envelope is added, and it hands the link to the
        /// child's own back-reference setter.
        /// </summary>
        private void attach_message_log_envelopes(message_log_envelope entity)
        {
            this.SendPropertyChanging();
            entity.message_info_envelope = this;
        }

        /// <summary>
        /// The EntitySet calls this when a log envelope leaves the set, and nulling the child's
        /// back-reference detaches it from this envelope.
        /// </summary>
        private void detach_message_log_envelopes(message_log_envelope entity)
        {
            this.SendPropertyChanging();
            entity.message_info_envelope = null;
        }



        /// <summary>
        /// Throws ArgumentNullException when the MIME envelope is missing. Otherwise it appends one
        /// new log envelope and leaves any existing ones in place.
        /// </summary>
        public void populateFromUL(ULMessageInfoEnvelopeMime ms)
        {
            if (ms.EnvelopeMime == null)
            {
                throw new ArgumentNullException();
            }

            message_log_envelope env = new message_log_envelope();
            // This changes the caller's own envelope object, so the caller sees EnvelopeId as 0
            // afterwards.
            ms.EnvelopeMime.EnvelopeId = 0; //!!!! Nytt id!
            env.populateFromUL(ms.EnvelopeMime);
            // Adding through the set runs attach_message_log_envelopes, which links the new row to
            // this envelope before it is saved.
            this.message_log_envelopes.Add(env);
        }

        /// <summary>
        /// Fills ms only when the first log envelope converts to a ULEnvelopeMime. If there is no
        /// envelope or it has another type, the method returns and leaves ms untouched, including
        /// its shared message fields.
        /// </summary>
        public void populateToUL(ULMessageInfoEnvelopeMime ms)
        {
            ULEnvelope envelope = this.getEnvelope();
            if (envelope == null || !(envelope is ULEnvelopeMime))
            {
                return;
            }
            ms.EnvelopeMime = (ULEnvelopeMime)envelope;

            // message_info must be loaded or assigned here, because it is dereferenced to fill the
            // fields shared by all message types.
            this.message_info.populateToUL(ms);
        }


        /// <summary>
        /// Follows the same steps as the MIME overload, but for the ebXML envelope.
        /// </summary>
        public void populateFromUL(ULMessageInfoEnvelopeEbxml ms)
        {
            if (ms.EnvelopeEbxml == null)
            {
                throw new ArgumentNullException();
            }

            message_log_envelope env = new message_log_envelope();
            ms.EnvelopeEbxml.EnvelopeId = 0; //!!!! Nytt id!
            env.populateFromUL(ms.EnvelopeEbxml);
            this.message_log_envelopes.Add(env);
        }

        /// <summary>
        /// Fills ms only when the first log envelope converts to a ULenvelopeEbXml, as the MIME
        /// overload does for its type.
        /// </summary>
        public void populateToUL(ULMessageInfoEnvelopeEbxml ms)
        {

            ULEnvelope envelope = this.getEnvelope();
            if (envelope == null || !(envelope is ULenvelopeEbXml))
            {
                return;
            }
            ms.EnvelopeEbxml = (ULenvelopeEbXml)envelope;

            this.message_info.populateToUL(ms);
        }


        /// <summary>
        /// Follows the same steps as the MIME overload, but for the EdiStor envelope.
        /// </summary>
        public void populateFromUL(ULMessageInfoEnvelopeEdiStor ms)
        {
            if (ms.EnvelopeEdiStor == null)
            {
                throw new ArgumentNullException();
            }

            message_log_envelope env = new message_log_envelope();
            ms.EnvelopeEdiStor.EnvelopeId = 0; //!!!! Nytt id!
            env.populateFromUL(ms.EnvelopeEdiStor);
            this.message_log_envelopes.Add(env);
        }

        /// <summary>
        /// Fills ms only when the first log envelope converts to a ULEnvelopeEdiStor, as the MIME
        /// overload does for its type.
        /// </summary>
        public void populateToUL(ULMessageInfoEnvelopeEdiStor ms)
        {
            ULEnvelope envelope = this.getEnvelope();
            if (envelope == null || !(envelope is ULEnvelopeEdiStor))
            {
                return;
            }
            ms.EnvelopeEdiStor = (ULEnvelopeEdiStor)envelope;

            this.message_info.populateToUL(ms);

        }

        /// <summary>
        /// Returns null if the envelope is empty.
        /// </summary>
        private ULEnvelope getEnvelope()
        {
            // Only the first entity in the set is used, in whatever order the set holds them, and
            // every populateToUL path ignores any further log envelopes.
            message_log_envelope env = message_log_envelopes.Select(a => a).FirstOrDefault();
            if (env == null)
            {
                return null;
            }
            return env.populateToUL();

        }
        /// <summary>
        /// Returns null when there is no log envelope, and throws for any EnvelopeType other than
        /// MIME, ebXML and EdiStor.
        /// </summary>
        public ULMessageInfoEnvelope populateToUL()
        {
            ULEnvelope envelope = this.getEnvelope();
            if (envelope == null)
            {
                return null;
            }
            // The envelope fetched here only chooses the result type, and the typed overload
            // fetches and converts it again. Example: an EnvelopeType of EdiStor yields a
            // ULMessageInfoEnvelopeEdiStor filled by the EdiStor overload.
            switch (envelope.EnvelopeType)
            {
                default:
                    throw new Exception(String.Format("Uknown envelope type: {0}", envelope.EnvelopeType));
                case enumEnvelopeType.MIME:
                    ULMessageInfoEnvelopeMime ret = new ULMessageInfoEnvelopeMime();
                    // If EnvelopeType says MIME but the runtime type is not ULEnvelopeMime, the
                    // overload returns early and this empty object is returned unchanged.
                    this.populateToUL(ret);
                    return ret;
                case enumEnvelopeType.ebXML:
                    ULMessageInfoEnvelopeEbxml ebret = new ULMessageInfoEnvelopeEbxml();
                    this.populateToUL(ebret);
                    return ebret;
                case enumEnvelopeType.EdiStor:
                    ULMessageInfoEnvelopeEdiStor ediRet = new ULMessageInfoEnvelopeEdiStor();
                    this.populateToUL(ediRet);
                    return ediRet;
            }
        }
    }
}
