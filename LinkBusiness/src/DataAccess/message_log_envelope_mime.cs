/*
 * Maps a row of dbo.message_log_envelope_mime to a LINQ to SQL entity and converts it to and from
 * a ULEnvelopeMime. The row sits between a parent message_log_envelope, held in an EntityRef, and
 * two child collections, attachments and recipients, held in EntitySets whose attach and detach
 * callbacks set or clear each child's back-reference. The message bytes are stored as Base64 text:
 * populateFromUL encodes them and replaces both child collections, while populateToUL decodes them
 * and rebuilds the lists. Setters raise change notifications only on real changes, so a data
 * context tracks just the edited fields.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
  [Table(Name = "dbo.message_log_envelope_mime")]
  public class message_log_envelope_mime : INotifyPropertyChanging, INotifyPropertyChanged
  {
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private int _message_log_envelope_mime_id;

    private int _message_log_envelope_id;

    private string _subject;

    private string _from_txt;

    private string _raw;

    private EntitySet<message_log_envelope_mime_attachment> _message_log_envelope_mime_attachments;

    private EntitySet<message_log_envelope_mime_recipient> _message_log_envelope_mime_recipients;

    private EntityRef<message_log_envelope> _message_log_envelope;

    /// <summary>
    /// The EntitySets are built here with their callbacks, because Add, Remove and Clear on them
    /// run the attach_ and detach_ methods below. The reference starts empty, so the key setter
    /// still accepts direct writes.
    /// </summary>
    public message_log_envelope_mime()
    {
      this._message_log_envelope_mime_attachments = new EntitySet<message_log_envelope_mime_attachment>(new Action<message_log_envelope_mime_attachment>(this.attach_message_log_envelope_mime_attachments), new Action<message_log_envelope_mime_attachment>(this.detach_message_log_envelope_mime_attachments));
      this._message_log_envelope_mime_recipients = new EntitySet<message_log_envelope_mime_recipient>(new Action<message_log_envelope_mime_recipient>(this.attach_message_log_envelope_mime_recipients), new Action<message_log_envelope_mime_recipient>(this.detach_message_log_envelope_mime_recipients));
      this._message_log_envelope = default(EntityRef<message_log_envelope>);
    }

    /// <summary>
    /// Stays 0 on a new object until the insert returns the identity; children linked before then
    /// copy that 0 into their own key.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_log_envelope_mime_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
    public int message_log_envelope_mime_id
    {
      get
      {
        return this._message_log_envelope_mime_id;
      }
      set
      {
        if ((this._message_log_envelope_mime_id != value))
        {
          this.SendPropertyChanging();
          this._message_log_envelope_mime_id = value;
          this.SendPropertyChanged("message_log_envelope_mime_id");
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_log_envelope_id", DbType = "Int NOT NULL")]
    public int message_log_envelope_id
    {
      get
      {
        return this._message_log_envelope_id;
      }
      set
      {
        if ((this._message_log_envelope_id != value))
        {
          // Throws ForeignKeyReferenceAlreadyHasValueException once a parent is loaded or
          // assigned; move the row by setting message_log_envelope instead.
          if (this._message_log_envelope.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.SendPropertyChanging();
          this._message_log_envelope_id = value;
          this.SendPropertyChanged("message_log_envelope_id");
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_subject", DbType = "NVarChar(255)")]
    public string subject
    {
      get
      {
        return this._subject;
      }
      set
      {
        if ((this._subject != value))
        {
          this.SendPropertyChanging();
          this._subject = value;
          this.SendPropertyChanged("subject");
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_from_txt", DbType = "NVarChar(255)")]
    public string from_txt
    {
      get
      {
        return this._from_txt;
      }
      set
      {
        if ((this._from_txt != value))
        {
          this.SendPropertyChanging();
          this._from_txt = value;
          this.SendPropertyChanged("from_txt");
        }
      }
    }

    /// <summary>
    /// Holds the whole message as Base64 text written by populateFromUL, about four characters for
    /// every three bytes, with no length limit in the column.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_raw", DbType = "NVarChar(MAX)")]
    public string raw
    {
      get
      {
        return this._raw;
      }
      set
      {
        if ((this._raw != value))
        {
          this.SendPropertyChanging();
          this._raw = value;
          this.SendPropertyChanged("raw");
        }
      }
    }

    [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_log_envelope_mime_message_log_envelope_mime_attachment", Storage = "_message_log_envelope_mime_attachments", ThisKey = "message_log_envelope_mime_id", OtherKey = "message_log_envelope_mime_id")]
    public EntitySet<message_log_envelope_mime_attachment> message_log_envelope_mime_attachments
    {
      get
      {
        return this._message_log_envelope_mime_attachments;
      }
      set
      {
        // Keeps the same EntitySet instance and its callbacks; only its contents are replaced.
        this._message_log_envelope_mime_attachments.Assign(value);
      }
    }

    [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_log_envelope_mime_message_log_envelope_mime_recipient", Storage = "_message_log_envelope_mime_recipients", ThisKey = "message_log_envelope_mime_id", OtherKey = "message_log_envelope_mime_id")]
    public EntitySet<message_log_envelope_mime_recipient> message_log_envelope_mime_recipients
    {
      get
      {
        return this._message_log_envelope_mime_recipients;
      }
      set
      {
        this._message_log_envelope_mime_recipients.Assign(value);
      }
    }

    [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_log_envelope_message_log_envelope_mime", Storage = "_message_log_envelope", ThisKey = "message_log_envelope_id", OtherKey = "message_log_envelope_id", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
    public message_log_envelope message_log_envelope
    {
      get
      {
        return this._message_log_envelope.Entity;
      }
      set
      {
        message_log_envelope previousValue = this._message_log_envelope.Entity;
        // A same-parent assignment is skipped only after something was loaded or assigned.
        // Clearing the old link before Remove and setting the new one before Add means a
        // write-back from the parent's collections finds nothing left to change.
        if (((previousValue != value)
                    || (this._message_log_envelope.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            this._message_log_envelope.Entity = null;
            previousValue.message_log_envelope_mimes.Remove(this);
          }
          this._message_log_envelope.Entity = value;
          if ((value != null))
          {
            value.message_log_envelope_mimes.Add(this);
            this._message_log_envelope_id = value.message_log_envelope_id;
          }
          else
          {
            this._message_log_envelope_id = default(int);
          }
          this.SendPropertyChanged("message_log_envelope");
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
    /// Run by the attachments EntitySet on Add; this callback and the child's parent setter call
    /// each other, so adding from either side links both ends.
    /// </summary>
    private void attach_message_log_envelope_mime_attachments(message_log_envelope_mime_attachment entity)
    {
      this.SendPropertyChanging();
      entity.message_log_envelope_mime = this;
    }

    /// <summary>
    /// Run by Remove and Clear; the child's reference has DeleteOnNull, so a cleared attachment is
    /// deleted once changes are submitted.
    /// </summary>
    private void detach_message_log_envelope_mime_attachments(message_log_envelope_mime_attachment entity)
    {
      this.SendPropertyChanging();
      entity.message_log_envelope_mime = null;
    }

    /// <summary>
    /// Recipients follow the same pattern as attachments: add sets the child's parent, remove or
    /// clear sets it to null.
    /// </summary>
    private void attach_message_log_envelope_mime_recipients(message_log_envelope_mime_recipient entity)
    {
      this.SendPropertyChanging();
      entity.message_log_envelope_mime = this;
    }

    private void detach_message_log_envelope_mime_recipients(message_log_envelope_mime_recipient entity)
    {
      this.SendPropertyChanging();
      entity.message_log_envelope_mime = null;
    }

    /// <summary>
    /// Replaces rather than merges: both collections are cleared, detaching every previous child,
    /// then rebuilt from ms. Convert.ToBase64String throws on a null ms.Raw after subject and
    /// from_txt are already set. Example: a 10-byte body becomes 16 characters, which is four
    /// groups of three bytes with the last group padded.
    /// </summary>
    public void populateFromUL(ULEnvelopeMime ms)
    {
      subject = ms.Subject;
      from_txt = ms.From;
      raw = Convert.ToBase64String(ms.Raw);

      message_log_envelope_mime_attachments.Clear();
      // Each converted attachment is added through the EntitySet, which runs
      // attach_message_log_envelope_mime_attachments and so sets its parent and key.
      foreach (message_log_envelope_mime_attachment mmattachment in Serializer.ConvertList<message_log_envelope_mime_attachment, ULEnvelopeMimeAttachment>(ms.Attachments ))
      {
        message_log_envelope_mime_attachments.Add(mmattachment);
      }
                  
      message_log_envelope_mime_recipients.Clear();
      message_log_envelope_mime_recipient mmrecipient;
      // One recipient row per string, in iteration order; duplicates give duplicate rows, and a
      // null ms.Recipients throws here after the attachments were already replaced.
      foreach (String receipient in ms.Recipients )
      {
        mmrecipient = new message_log_envelope_mime_recipient();
        mmrecipient.receipient = receipient;
        message_log_envelope_mime_recipients.Add(mmrecipient);
      }

    }

    /// <summary>
    /// Decoding throws if raw is null, as on a row never populated, or if it is not valid Base64.
    /// Recipients are appended to whatever list the new ULEnvelopeMime starts with.
    /// </summary>
    public ULEnvelopeMime populateToUL()
    {
      ULEnvelopeMime returnval = new ULEnvelopeMime();
      returnval.Subject = subject; 
      returnval.From = from_txt; 
      returnval.Raw = Convert.FromBase64String(raw); 
      // Attachments come back as an observable list built by Serializer from the current EntitySet
      // contents.
      returnval.Attachments = Serializer.ConvertListObservable< message_log_envelope_mime_attachment, ULEnvelopeMimeAttachment >(message_log_envelope_mime_attachments);

      foreach (message_log_envelope_mime_recipient mrecipient in message_log_envelope_mime_recipients )
      { 
        returnval.Recipients.Add(mrecipient.receipient );
      }  

      return returnval;
    }  
  }
}
