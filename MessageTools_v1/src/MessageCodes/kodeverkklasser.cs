/*
 * Gives XmlSerializer the shape of an embedded code-list file and turns it into what MessageCode
 * stores. An annotation holds one appinfo, whose repeated codingScheme and code elements land in
 * two ArrayLists. GetOID picks the OID, and GetCodes builds the value-to-text map that
 * LoadMessageCode files under that OID.
 */
using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes
{
  /// <remarks/>
  public class annotation
  {

    public appinfo appinfo;

    /// <summary>
    /// Gets the OID
    /// </summary>
    /// <returns></returns>
    public string GetOID()
    {
      if (appinfo == null)
      {
        // No appinfo element means no OID; LoadMessageCode rejects the file on this null.
        return null;
      }

      // The first scheme with a non-null OID wins and later schemes in the same file are ignored;
      // null comes back when none has an OID.
      foreach (codingScheme codingScheme in appinfo.codingScheme)
      {
        if (codingScheme != null && codingScheme.OID != null)
        {
          return codingScheme.OID;
        }
      }

      return null;
    }

    /// <summary>
    /// Gets the codes. Key is uppercase
    /// </summary>
    /// <returns></returns>
    public Dictionary<string, string> GetCodes()
    {
      if (appinfo == null)
      {
        return null;
      }

      // A new dictionary is built on each call; with no code elements it stays empty rather than
      // null.
      Dictionary<string, string> codes = new Dictionary<string, string>();

      foreach (code code in appinfo.code)
      {
        if (code.value != null)
        {
          // Surrounding spaces are trimmed and letters upper-cased with the current culture, e.g.
          // " j " becomes "J", matching the upper-casing GetCV applies to the value it looks up.
          string V = code.value.Trim().ToUpper();
          // Blank values are skipped. For a repeated value only the first text is kept, so a later
          // "J" after " j " is dropped without error.
          if (!String.IsNullOrEmpty(V) && !codes.ContainsKey(V))
          {
            // The text may be null, in which case that code's display text is null.
            codes.Add(V, code.text);
          }
        }
      }

      return codes;
    }
  }

  /// <remarks/>
  public class appinfo
  {
    /// <remarks/>
    public simpleType simpleType;

    /// <remarks/>
    [System.Xml.Serialization.XmlElement(typeof(codingScheme))]
    public System.Collections.ArrayList codingScheme = new System.Collections.ArrayList();

    /// <remarks/>
    [System.Xml.Serialization.XmlElement(typeof(code))]
    public System.Collections.ArrayList code = new System.Collections.ArrayList();
  }

  /// <remarks/>
  public class codingScheme
  {
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    public string name;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    public string OID;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    public string comment;
  }

  /// <remarks/>
  public class simpleType
  {
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    public string name;
  }

  /// <remarks/>
  public class code
  {
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    public string value;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    public string text;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    public string comment;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    public string sorting_order;
  }
}
