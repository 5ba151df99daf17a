/*
 * Maps a row of dbo.message_log_envelope_mime_attachment to a LINQ to SQL entity and copies it to
 * and from a ULEnvelopeMimeAttachment. The part's bytes are stored Base64-encoded in raw, next to
 * its part number, content id and content type. The message_log_envelope_mime reference and the
 * message_log_envelope_mime_id key share state with the parent's attachments EntitySet: setting
 * the reference updates the key and adds to the parent's collection, whose callback sets the
 * reference back. Unlike the two envelope classes above, populateToUL fills an object the caller
 * passes in instead of returning a new one.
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
  [Table(Name = "dbo.message_log_envelope_mime_attachment")]
  public class message_log_envelope_mime_attachment : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_log_envelope_mime_attachment, ULEnvelopeMimeAttachment>
  {
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private int _message_log_envelope_mime_attachment_id;

    /// <summary>
    /// Mirrors the parent's id; the parent setter writes it directly, so it can be 0 while the
    /// parent is not yet saved.
    /// </summary>
    private int _message_log_envelope_mime_id;

    private int _part_number;

    private string _content_id;

    private string _content_type;

    private string _raw;

    private EntityRef<message_log_envelope_mime> _message_log_envelope_mime;

    public message_log_envelope_mime_attachment()
    {
      this._message_log_envelope_mime = default(EntityRef<message_log_envelope_mime>);
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_log_envelope_mime_attachment_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
    public int message_log_envelope_mime_attachment_id
    {
      get
      {
        return this._message_log_envelope_mime_attachment_id;
      }
      set
      {
        if ((this._message_log_envelope_mime_attachment_id != value))
        {
          this.SendPropertyChanging();
          this._message_log_envelope_mime_attachment_id = value;
          this.SendPropertyChanged("message_log_envelope_mime_attachment_id");
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_log_envelope_mime_id", DbType = "Int NOT NULL")]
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
          // Rejects direct key changes once a parent is loaded or assigned; reassign
          // message_log_envelope_mime instead, which keeps the key and the parent's list in step.
          if (this._message_log_envelope_mime.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.SendPropertyChanging();
          this._message_log_envelope_mime_id = value;
          this.SendPropertyChanged("message_log_envelope_mime_id");
        }
      }
    }

    /// <summary>
    /// NOT NULL int; populateFromUL copies PartNumber as it is, with no check of range or
    /// uniqueness within a message.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_part_number", DbType = "Int NOT NULL")]
    public int part_number
    {
      get
      {
        return this._part_number;
      }
      set
      {
        if ((this._part_number != value))
        {
          this.SendPropertyChanging();
          this._part_number = value;
          this.SendPropertyChanged("part_number");
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_content_id", DbType = "NVarChar(255)")]
    public string content_id
    {
      get
      {
        return this._content_id;
      }
      set
      {
        if ((this._content_id != value))
        {
          this.SendPropertyChanging();
          this._content_id = value;
          this.SendPropertyChanged("content_id");
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_content_type", DbType = "NVarChar(255)")]
    public string content_type
    {
      get
      {
        return this._content_type;
      }
      set
      {
        if ((this._content_type != value))
        {
          this.SendPropertyChanging();
          this._content_type = value;
          this.SendPropertyChanged("content_type");
        }
      }
    }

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

    [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_log_envelope_mime_message_log_envelope_mime_attachment", Storage = "_message_log_envelope_mime", ThisKey = "message_log_envelope_mime_id", OtherKey = "message_log_envelope_mime_id", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
    public message_log_envelope_mime message_log_envelope_mime
    {
      get
      {
        return this._message_log_envelope_mime.Entity;
      }
      set
      {
        message_log_envelope_mime previousValue = this._message_log_envelope_mime.Entity;
        // If the collection's Add or Remove re-enters this setter, previousValue already equals
        // value and the loaded-or-assigned flag is set, so the nested call does nothing. This is
        // why Entity is stored before Add and cleared before Remove.
        if (((previousValue != value)
                    || (this._message_log_envelope_mime.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            this._message_log_envelope_mime.Entity = null;
            previousValue.message_log_envelope_mime_attachments.Remove(this);
          }
          this._message_log_envelope_mime.Entity = value;
          if ((value != null))
          {
            value.message_log_envelope_mime_attachments.Add(this);
            this._message_log_envelope_mime_id = value.message_log_envelope_mime_id;
          }
          else
          {
            // A null parent zeroes the key; DeleteOnNull then deletes this attachment on the next
            // submit.
            this._message_log_envelope_mime_id = default(int);
          }
          this.SendPropertyChanged("message_log_envelope_mime");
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
    /// Overwrites every data column from ms; Convert.ToBase64String throws ArgumentNullException on
    /// a null ms.Raw after the other three fields are already set. Example: a 4-byte part is stored
    /// as 8 characters, with the second group padded by two '=' signs.
    /// </summary>
    public void populateFromUL(ULEnvelopeMimeAttachment ms)
    {
      part_number = ms.PartNumber ;
      content_id = ms.ContentId ; 
      content_type = ms.ContentType ; 
      raw = Convert.ToBase64String(ms.Raw );
    }

    /// <summary>
    /// Writes into the caller's object instead of creating one; ids and parent are not copied.
    /// Convert.FromBase64String throws on a null raw, as on a row never filled, or on text that is
    /// not Base64, after PartNumber, ContentId and ContentType were already written to ms.
    /// </summary>
    public void populateToUL(ULEnvelopeMimeAttachment ms)
    {
      ms.PartNumber = part_number ;
      ms.ContentId = content_id ; 
      ms.ContentType = content_type ; 
      ms.Raw = Convert.FromBase64String(raw );
    }  
  }
}
