/*
 * Loads ebXML collaboration protocol profiles (CPP) and agreements (CPA) from schema-validated
 * XML, and answers lookups against them. The factory decides from the requested interface whether
 * the document must be an agreement or a profile, and SanityCheck enforces that choice right after
 * loading. Profiles can be rewritten by replacing the literal token CompanyA in their identifiers.
 * Two profiles can then be merged into a base64-encoded agreement. Lookups on an agreement chain
 * party, service binding, action binding, SMTP delivery channel and doc exchange. GetDirective
 * folds the results of that chain into one EbXmlDirective.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using System.Reflection;
using System.IO;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
  public class EbxmlCPPAHelper : IEbxmlCPALookup, IEbxmlCPPHelper, IEbxmlCPAHelper, IEbxmlCPPAManipulator, IEbxmlCPPAHelper
  {
    /// <summary>
    /// Parsed document root, set once by SetXml. Every accessor reads either its
    /// CollaborationProtocolAgreement or its CollaborationProtocolProfile branch, depending on
    /// IsCpa.
    /// </summary>
    protected XRoot root;

    /// <summary>
    /// True when the loaded XML must be an agreement and false when it must be a profile. It is set
    /// before SetXml runs, because SanityCheck reads it to choose which root element to require.
    /// </summary>
    protected bool IsCpa { get; set; }

    /// <summary>
    /// Kept protected so that callers go through CreateInstance, which sets IsCpa and loads the XML
    /// in the required order.
    /// </summary>
    protected EbxmlCPPAHelper()
    {
    }

    
    
    /// <summary>
    /// Decodes the base64 text into a MemoryStream and delegates to the stream overload. Input that
    /// is not valid base64 throws from Convert.FromBase64String before any XML is read.
    /// </summary>
    public static T CreateInstance<T>(string base64_xml_cppa) where T : IEbxmlCPPAHelper
    {
      byte[] bytes = Convert.FromBase64String(base64_xml_cppa);
      MemoryStream s = new MemoryStream(bytes);
      return CreateInstance<T>(s);
    }

    /// <summary>
    /// Only three target interfaces are accepted. IEbxmlCPALookup and IEbxmlCPAHelper expect an
    /// agreement, and IEbxmlCPPHelper expects a profile. Any other T, including IEbxmlCPPAHelper
    /// itself, throws before the stream is touched.
    /// </summary>
    public static T CreateInstance<T>(Stream stream_xml_cppa) where T : IEbxmlCPPAHelper
    {
      EbxmlCPPAHelper t = new EbxmlCPPAHelper();

      if (typeof(T) == typeof(IEbxmlCPALookup))
      {
        t.IsCpa = true;
      }
      else if (typeof(T) == typeof(IEbxmlCPPHelper))
      {
        t.IsCpa = false;
      }
      else if (typeof(T) == typeof(IEbxmlCPAHelper))
      {
        t.IsCpa = true;
      }
      else
      {
        throw new Exception("Cannot create instance of given class");
      }

      t.SetXml(stream_xml_cppa); 
      // The helper is returned through the interface that was requested, after the XML has loaded
      // and passed SanityCheck.
      return (T)((IEbxmlCPPAHelper)t);
    }


    /// <summary>
    /// Parses the stream with schema validation enabled, so that schemas named inline or through
    /// schemaLocation are applied. Schema references are resolved by a resolver built over this
    /// assembly, and DTDs are ignored. A validation or parse error surfaces as an exception from
    /// XRoot.Load.
    /// </summary>
    protected void SetXml(Stream stream_xml_cppa)
    {
      Assembly assembly = Assembly.GetAssembly(typeof(EbxmlCPPAHelper));
      XmlResourceResolver resolver = new XmlResourceResolver(assembly);
      XmlReaderSettings settings = new XmlReaderSettings();
      settings.ValidationType = ValidationType.Schema;
      settings.ValidationFlags = System.Xml.Schema.XmlSchemaValidationFlags.ProcessInlineSchema;
      settings.ValidationFlags = settings.ValidationFlags | System.Xml.Schema.XmlSchemaValidationFlags.ProcessSchemaLocation;
      settings.DtdProcessing = DtdProcessing.Ignore;
      settings.XmlResolver = resolver;
      // Rewinding means the stream must be seekable, and a stream that a caller has already read
      // still loads from its start.
      stream_xml_cppa.Position = 0;
      XmlReader reader = XmlReader.Create(stream_xml_cppa, settings);
      root = XRoot.Load(reader);

      // Runs after the load so that a document of the wrong kind is rejected before any accessor
      // can dereference a missing branch.
      SanityCheck();
    }

    /// <summary>
    /// Throws when no root was loaded. It also throws when the branch that IsCpa demands is absent,
    /// for example when a CPP is passed where a CPA was requested.
    /// </summary>
    protected void SanityCheck()
    {
      if (root == null)
      {
        throw new Exception("Could not find root element in CPPA xml");
      }

      if (IsCpa)
      {
        if (root.CollaborationProtocolAgreement == null)
        {
          throw new Exception("XML is not a CPA");
        }
      }
      else
      {
        if (root.CollaborationProtocolProfile == null)
        {
          throw new Exception("XML is not a CPP");
        }
      }
    }

    #region IEbxmlCPPHelper Members

    /// <summary>
    /// Returns the live PartyInfo list of whichever root is loaded, so changes made through it
    /// alter the document. It throws if that list is null.
    /// </summary>
    public IList<PartyInfo> ListPartyInfo
    {
      get 
      {
        if (IsCpa)
        {
          if (root.CollaborationProtocolAgreement.PartyInfo == null)
          {
            throw new Exception("PartyInfo element missing in XML");
          }

          return root.CollaborationProtocolAgreement.PartyInfo;
        }
        else
        {
          if (root.CollaborationProtocolProfile.PartyInfo == null)
          {
            throw new Exception("PartyInfo element missing in XML");
          }

          return root.CollaborationProtocolProfile.PartyInfo;
        }
        
      }
    }

    /// <summary>
    /// Removes every PartyId of the given party. A null party or a null PartyId list makes it do
    /// nothing.
    /// </summary>
    public void ClearPartyInfoIdBase(PartyInfo partyInfo)
    {
      if (partyInfo != null && partyInfo.PartyId != null)
      {
        partyInfo.PartyId.Clear();
      }
    }

    /// <summary>
    /// Appends one PartyId with the given type URI and value. It does nothing when the party or its
    /// PartyId list is null, so nothing signals that the id was not added.
    /// </summary>
    public void AddPartyInfoId(PartyInfo partyInfo, Uri typeId, string id)
    {
      if (partyInfo != null && partyInfo.PartyId != null)
      {
        PartyId pid = new PartyId();
        pid.type = typeId;
        pid.TypedValue = id;
        partyInfo.PartyId.Add(pid);
      }
    }
    #endregion

    #region IEbxmlCPPAManipulator members

    /// <summary>
    /// Profile-only accessor; on an agreement helper it throws rather than returning null.
    /// </summary>
    public CollaborationProtocolProfile GetCPPRoot()
    {
      if (IsCpa)
      {
        throw new Exception("Can't get CPP root from CPA object");
      }
      return root.CollaborationProtocolProfile;
    }

    /// <summary>
    /// Rewrites every identifier in the profile by replacing the token CompanyA with partyName.
    /// Definitions and the references that point at them are rewritten together: channel ids in
    /// action bindings, transport and docExchange ids in channels, certificate refs, and
    /// constituent idrefs. Because of this, cross references still match after the rename. Only
    /// ThisPartyActionBinding entries are touched.
    /// </summary>
    public void SetPartyName(string partyName)
    {
      CollaborationProtocolProfile cpp = root.CollaborationProtocolProfile;

      // Example: with partyName "CompanyB", a cppid of "CompanyA_cpp" becomes "CompanyB_cpp". A
      // value that does not contain the token is left unchanged.
      cpp.cppid = SetCompanyNameImpl(cpp.cppid, partyName);

      foreach (PartyInfo pinfo in cpp.PartyInfo)
      {
        pinfo.partyName = SetCompanyNameImpl(pinfo.partyName, partyName);
        pinfo.defaultMshChannelId = SetCompanyNameImpl(pinfo.defaultMshChannelId, partyName);
        pinfo.defaultMshPackageId = SetCompanyNameImpl(pinfo.defaultMshPackageId, partyName);

        foreach (CollaborationRole colRole in pinfo.CollaborationRole)
        {
          if (colRole.ServiceBinding != null)
          {
            foreach (CanSend sender in colRole.ServiceBinding.CanSend)
            {
              if (sender.ThisPartyActionBinding != null)
              {
                sender.ThisPartyActionBinding.id = SetCompanyNameImpl(sender.ThisPartyActionBinding.id, partyName);
                sender.ThisPartyActionBinding.packageId = SetCompanyNameImpl(sender.ThisPartyActionBinding.packageId, partyName);

                // A for loop is used instead of foreach because each list entry is replaced in
                // place, and foreach does not allow assigning to the iteration variable.
                for (int i = 0; i < sender.ThisPartyActionBinding.ChannelId.Count; i++)
                {
                  sender.ThisPartyActionBinding.ChannelId[i] = SetCompanyNameImpl(sender.ThisPartyActionBinding.ChannelId[i], partyName);
                }
              }
            }

            foreach (CanReceive receiver in colRole.ServiceBinding.CanReceive)
            {
              if (receiver.ThisPartyActionBinding != null)
              {
                receiver.ThisPartyActionBinding.id = SetCompanyNameImpl(receiver.ThisPartyActionBinding.id, partyName);
                receiver.ThisPartyActionBinding.packageId = SetCompanyNameImpl(receiver.ThisPartyActionBinding.packageId, partyName);

                for (int i = 0; i < receiver.ThisPartyActionBinding.ChannelId.Count; i++)
                {
                  receiver.ThisPartyActionBinding.ChannelId[i] = SetCompanyNameImpl(receiver.ThisPartyActionBinding.ChannelId[i], partyName);
                }
              }
            }
          }
        }

        // Certificate ids and their KeyName entries are renamed here so that the
        // SigningCertificateRef and EncryptionCertificateRef ids rewritten below still point at
        // them.
        foreach (Certificate cert in  pinfo.Certificate)
        {
          cert.certId = SetCompanyNameImpl(cert.certId, partyName);
          if (cert.KeyInfo != null)
          {
            for (int i = 0; i < cert.KeyInfo.KeyName.Count; i++)
            {
              cert.KeyInfo.KeyName[i] = SetCompanyNameImpl(cert.KeyInfo.KeyName[i], partyName);
            }
          }
        }

        foreach (DeliveryChannel channel in pinfo.DeliveryChannel)
        {
          channel.channelId = SetCompanyNameImpl(channel.channelId, partyName);
          channel.transportId = SetCompanyNameImpl(channel.transportId, partyName);
          channel.docExchangeId = SetCompanyNameImpl(channel.docExchangeId, partyName);
        }

        foreach (Transport trans in pinfo.Transport)
        {
          trans.transportId = SetCompanyNameImpl(trans.transportId, partyName);
        }

        foreach (DocExchange dbe in pinfo.DocExchange)
        {
          dbe.docExchangeId = SetCompanyNameImpl(dbe.docExchangeId, partyName);
          
          if (dbe.ebXMLSenderBinding != null &&
            dbe.ebXMLSenderBinding.SenderNonRepudiation != null && 
            dbe.ebXMLSenderBinding.SenderNonRepudiation.SigningCertificateRef != null)
          {
            dbe.ebXMLSenderBinding.SenderNonRepudiation.SigningCertificateRef.certId = 
              SetCompanyNameImpl(dbe.ebXMLSenderBinding.SenderNonRepudiation.SigningCertificateRef.certId, partyName);
          }
          
          if (dbe.ebXMLReceiverBinding != null &&
            dbe.ebXMLReceiverBinding.ReceiverDigitalEnvelope != null &&
            dbe.ebXMLReceiverBinding.ReceiverDigitalEnvelope.EncryptionCertificateRef != null)
          {
            dbe.ebXMLReceiverBinding.ReceiverDigitalEnvelope.EncryptionCertificateRef.certId =
              SetCompanyNameImpl(dbe.ebXMLReceiverBinding.ReceiverDigitalEnvelope.EncryptionCertificateRef.certId, partyName);
          }
        }
      }

      // SimplePart and Packaging sit on the profile root rather than on a party. Composite ids and
      // the Constituent idrefs are renamed together so that the package structure keeps resolving.
      foreach (SimplePart part in cpp.SimplePart)
      {
        part.id = SetCompanyNameImpl(part.id, partyName);
      }

      foreach (Packaging pack in cpp.Packaging)
      {
        pack.id = SetCompanyNameImpl(pack.id, partyName);
        foreach (Packaging.CompositeListLocalType cll in pack.CompositeList)
        {
          foreach (Packaging.CompositeListLocalType.CompositeLocalType cl in cll.Composite)
          {
            cl.id = SetCompanyNameImpl(cl.id, partyName);

            foreach (Constituent c in cl.Constituent)
            {
              c.idref = SetCompanyNameImpl(c.idref, partyName);
            }
          }
        }
      }
    }

    /// <summary>
    /// Plain, case-sensitive substring replacement of every occurrence of the token. A null input
    /// is passed through unchanged.
    /// </summary>
    private static string SetCompanyNameImpl(string s, string partyName)
    {
      if (s != null)
      {
        s = s.Replace("CompanyA", partyName);
      }
      return s;
    }

    /// <summary>
    /// Sets only the partyName attribute of one party. Unlike the string overload, it leaves every
    /// identifier that embeds the name as it was.
    /// </summary>
    public void SetPartyName(PartyInfo partyInfo, string partyName)
    {
      if (partyInfo != null)
      {
        partyInfo.partyName = partyName;
      }
    }

    #endregion

    /// <summary>
    /// Builds a proposed agreement from one PartyInfo of each profile, plus the SimplePart and
    /// Packaging entries of both. The result is serialized and returned as base64 XML. Both helpers
    /// must be profiles, because GetCPPRoot throws on an agreement. cppB is renamed first, so its
    /// party is then looked up under partyNameB.
    /// </summary>
    public static string CreateCPA(string partyNameA, IEbxmlCPPHelper cppA, string partyNameB, IEbxmlCPPHelper cppB, string cpaId)
    {
      CollaborationProtocolAgreement cpa = new CollaborationProtocolAgreement();
      cpa.Status = new Status();
      cpa.Status.value = "proposed";
      cpa.Start = new Start();
      cpa.Start.TypedValue = DateTime.Now;
      cpa.End = new End();
      // The agreement runs from the current local time to one hundred years later.
      cpa.End.TypedValue = DateTime.Now.AddYears(100);

      //Set good name in cppB
      cppB.SetPartyName(partyNameB);

      // This check runs after cppB has been renamed and throws if either profile has no party at
      // all.
      if (cppA.GetCPPRoot().PartyInfo.Count == 0 || cppB.GetCPPRoot().PartyInfo.Count == 0)
      {
        throw new Exception("PartyInfo missing in CPP profile");
      }


      // The first party whose name matches exactly is chosen. If either name is missing, the
      // method throws below.
      PartyInfo pinfoA = cppA.GetCPPRoot().PartyInfo.Where(a => a.partyName == partyNameA).FirstOrDefault();
      PartyInfo pinfoB = cppB.GetCPPRoot().PartyInfo.Where(a => a.partyName == partyNameB).FirstOrDefault();

      if (pinfoA == null || pinfoB == null)
      {
        throw new Exception("Could not create CPA, partyname not found in CPP");
      }

      // Party A is added first and party B second, so the agreement keeps that order.
      cpa.PartyInfo.Add(pinfoA);
      cpa.PartyInfo.Add(pinfoB);

      // Entries from both profiles are appended one after another. Identifiers are not
      // deduplicated, so unrenamed profiles can contribute matching ids.
      cpa.SimplePart.AddRange(cppA.GetCPPRoot().SimplePart);
      cpa.SimplePart.AddRange(cppB.GetCPPRoot().SimplePart);
      cpa.Packaging.AddRange(cppA.GetCPPRoot().Packaging);
      cpa.Packaging.AddRange(cppB.GetCPPRoot().Packaging);

      cpa.cpaid = cpaId;

      // The untyped XML tree is serialized and its bytes are read out and base64-encoded. This
      // matches the format the string CreateInstance overload expects.
      MemoryStream stream = XMLHelper.Serialize(cpa.Untyped);
      byte[] xml_cppa = StreamHelper.ReadAll(stream);
      return Convert.ToBase64String(xml_cppa);
    }
    #region IEbxmlCPALookup Members


    /// <summary>
    /// Throws when the helper holds a profile.
    /// </summary>
    protected void AssertCPA()
    {
      if (!IsCpa)
      {
        throw new Exception("Operation only allowed on CPA's");
      }
    }

    /// <summary>
    /// A null or empty name falls back to CompanyA. It returns null when no party matches exactly,
    /// and a later GetServiceBinding call then throws ArgumentNullException.
    /// </summary>
    public PartyInfo GetPartyInfo(string partyName)
    {
      if (String.IsNullOrEmpty(partyName))
      {
        partyName = "CompanyA";
      }

      PartyInfo result = root.CollaborationProtocolAgreement.PartyInfo
        .Where(a => a.partyName == partyName).FirstOrDefault();

      return result;
    }

    /// <summary>
    /// Selects the ServiceBinding for a service and action in one direction. Bindings whose service
    /// matches case-insensitively are kept if any of their CanSend entries (or CanReceive entries,
    /// when not sending) carries the action. If none qualify it returns null, and if exactly one
    /// qualifies that one is returned. Only when several remain does the role name pick among them.
    /// </summary>
    public ServiceBinding GetServiceBinding(PartyInfo partyInfo, string role, string serviceName, string actionName, bool isSender)
    {
      if (partyInfo == null)
      {
        throw new ArgumentNullException("partyInfo");
      }

      var serviceBindings =
        partyInfo.CollaborationRole.Where(a => a.ServiceBinding != null && a.ServiceBinding.Service != null && 
        a.ServiceBinding.Service.TypedValue.IsEqualIgnCase(serviceName)).
        Select(a => a.ServiceBinding).ToList();

      // Each binding is added at most once, since the break below leaves its inner loop at the
      // first matching action.
      List<ServiceBinding> candidates = new List<ServiceBinding>();
      foreach (ServiceBinding sbinding in serviceBindings)
      {
        if (isSender)
        {
          if (sbinding.CanSend != null)
          {
            foreach (CanSend canSend in sbinding.CanSend)
            {
              if (canSend.ThisPartyActionBinding != null &&
                canSend.ThisPartyActionBinding.action.IsEqualIgnCase(actionName))
              {
                candidates.Add(sbinding);
                break;
              }
            }
          }
        }
        else
        {
          if (sbinding.CanReceive != null)
          {
            foreach (CanReceive receive in sbinding.CanReceive)
            {
              if (receive.ThisPartyActionBinding != null &&
                receive.ThisPartyActionBinding.action.IsEqualIgnCase(actionName))
              {
                candidates.Add(sbinding);
                break;
              }
            }
          }
        }
      }

      if (candidates.Count == 0)
      {
        return null;
      }

      if (candidates.Count == 1)
      {
        return candidates[0];
      }

      // Example: two roles both bind the service with the same action, so the role name decides.
      // This tie-break compares the service name with ==, so exact case is needed here. It returns
      // null if no role matches.
      return
        partyInfo.CollaborationRole.Where(a => 
          a.Role != null && 
          a.Role.name.IsEqualIgnCase(role) &&
          a.ServiceBinding != null && 
          a.ServiceBinding.Service != null && 
          a.ServiceBinding.Service.TypedValue == serviceName).
        Select(a => a.ServiceBinding).FirstOrDefault();
    }

    /// <summary>
    /// Returns the first ThisPartyActionBinding in CanSend (or CanReceive) whose action matches
    /// case-insensitively, or null if there is none.
    /// </summary>
    public ActionBindingtype GetActionBinding(ServiceBinding serviceBinding, string actionName, bool isSender)
    {
      if (serviceBinding == null)
      {
        throw new ArgumentNullException("serviceBinding");
      }

      if (isSender)
      {
        var result = serviceBinding.CanSend
          .Where(a => a.ThisPartyActionBinding != null && a.ThisPartyActionBinding.action.IsEqualIgnCase(actionName))
          .Select(a => a.ThisPartyActionBinding).FirstOrDefault();

        return result;
      }
      else
      {
        var result = serviceBinding.CanReceive
          .Where(a => a.ThisPartyActionBinding != null && a.ThisPartyActionBinding.action.IsEqualIgnCase(actionName))
          .Select(a => a.ThisPartyActionBinding).FirstOrDefault();
        return result;
      }
    }

    /// <summary>
    /// Finds a party's channel by id, ignoring case, and returns null when no channel matches.
    /// </summary>
    public DeliveryChannel GetDeliveryChannel(PartyInfo partyInfo, string channelId)
    {
      if (partyInfo == null)
      {
        throw new ArgumentNullException("partyInfo");
      }

      var result = partyInfo.DeliveryChannel.Where(a => a.channelId.IsEqualIgnCase(channelId)).
        FirstOrDefault();

      return result;
    }



    /// <summary>
    /// Resolves each channel id in order. Ids that match no channel are skipped. A channel is kept
    /// only when its transport's sender side, or receiver side when not sending, declares exactly
    /// "SMTP". Callers take the first entry, so the order of ChannelId sets the priority.
    /// </summary>
    public List<DeliveryChannel> GetDeliveryChannelSMTP(PartyInfo partyInfo, IList<string> channelIds, bool isSender)
    {
      if (channelIds == null)
      {
        throw new ArgumentNullException("channelIds");
      }
      var channels = channelIds.Select(a => GetDeliveryChannel(partyInfo, a));

      List<DeliveryChannel> results = new List<DeliveryChannel>();

      foreach (DeliveryChannel op in channels)
      {
        if (op != null)
        {
          // The transport is looked up by exact id. This assumes each channel names an existing
          // transport, because the result is dereferenced next without a null check.
          var transport = GetTransport(partyInfo, op.transportId);
          if (isSender)
          {
            if (transport.TransportSender != null && transport.TransportSender.TransportProtocol.TypedValue == "SMTP")
            {
              results.Add(op);
            }
          }
          else
          {
            if (transport.TransportReceiver != null && transport.TransportReceiver.TransportProtocol.TypedValue == "SMTP")
            {
              results.Add(op);
            }
          }
        }
      }

      return results;
    }


    /// <summary>
    /// Exact, case-sensitive match on transportId. It returns null when there is none.
    /// </summary>
    public Transport GetTransport(PartyInfo partyInfo, string transportId)
    {
      if (partyInfo == null)
      {
        throw new ArgumentNullException("partyInfo");
      }
      return partyInfo.Transport.Where(a => a.transportId == transportId).FirstOrDefault();
    }

    /// <summary>
    /// Exact, case-sensitive match on docExchangeId. It returns null when there is none.
    /// </summary>
    public DocExchange GetDocExchange(PartyInfo partyInfo, string docExchangeId)
    {
      if (partyInfo == null)
      {
        throw new ArgumentNullException("partyInfo");
      }
      return partyInfo.DocExchange.Where(a => a.docExchangeId == docExchangeId).FirstOrDefault();
    }

    /// <summary>
    /// Agreement-only accessor that throws on a profile helper.
    /// </summary>
    public CollaborationProtocolAgreement GetCPARoot()
    {
      if (!IsCpa)
      {
        throw new Exception("Can't get CPA root from CPP object");
      }
      return root.CollaborationProtocolAgreement;
    }


    #endregion

    /// <summary>
    /// Runs the chain of service binding, action binding and first SMTP channel. Any missing step
    /// yields null instead of an exception, including a null party.
    /// </summary>
    public DeliveryChannel GetDeliveryChannel(PartyInfo party, string role, string serviceName, string actionName, bool isSender)
    {
      if (party == null)
      {
        return null;
      }

      var sbinding = GetServiceBinding(party, role, serviceName, actionName, isSender);
      if (sbinding == null)
      {
        return null;
      }

      var actionBinding = GetActionBinding(sbinding, actionName, isSender);
      if (actionBinding == null)
      {
        return null;
      }

      List<DeliveryChannel> channels = GetDeliveryChannelSMTP(party, actionBinding.ChannelId, isSender);

      return channels.FirstOrDefault();
    }

    /// <summary>
    /// Follows the same chain as GetDeliveryChannel and then resolves that channel's docExchangeId.
    /// It returns null if the channel or the exchange is missing.
    /// </summary>
    public DocExchange GetDocExchange(PartyInfo party, string role, string serviceName, string actionName, bool isSender)
    {
      DeliveryChannel dc = GetDeliveryChannel(party, role, serviceName, actionName, isSender);
      if (dc == null)
      {
        return null;
      }
      return GetDocExchange(party, dc.docExchangeId);
    }

    /// <summary>
    /// Maps a case-insensitive text value to the enum. Example: "Transient-And-Persistent" is
    /// lowered and matches TransientAndPersistent. Null, empty or unrecognized text gives Unknown.
    /// </summary>
    protected static enumEbXmlPersistanceLevel GetPersistanceLevel(string text)
    {
      if (String.IsNullOrEmpty(text))
      {
        return enumEbXmlPersistanceLevel.Unknown;
      }
      text = text.ToLower();
      if (text == "none")
      {
        return enumEbXmlPersistanceLevel.None;
      }
      if (text == "transient")
      {
        return enumEbXmlPersistanceLevel.Transient;
      }
      if (text == "persistent")
      {
        return enumEbXmlPersistanceLevel.Persistent;
      }
      if (text == "transient-and-persistent")
      {
        return enumEbXmlPersistanceLevel.TransientAndPersistent;
      }
      return enumEbXmlPersistanceLevel.Unknown;
    }

    /// <summary>
    /// Same mapping scheme for the ack and duplicate settings. Example: "perMessage" becomes
    /// PerMessage, and anything else unrecognized becomes Unknown.
    /// </summary>
    protected static enumEbXmlperMessageCharacteristics GetMessageCharacteristics(string text)
    {
      if (String.IsNullOrEmpty(text))
      {
        return enumEbXmlperMessageCharacteristics.Unknown;
      }
      text = text.ToLower();
      if (text == "always")
      {
        return enumEbXmlperMessageCharacteristics.Always;
      }
      if (text == "never")
      {
        return enumEbXmlperMessageCharacteristics.Never;
      }
      if (text == "permessage")
      {
        return enumEbXmlperMessageCharacteristics.PerMessage;
      }
      return enumEbXmlperMessageCharacteristics.Unknown;
    }

    /// <summary>
    /// Builds the complete messaging directive for one party, service, action, role and direction.
    /// Unlike the null-returning helpers, each missing element here throws. A missing service
    /// binding or action binding raises EbxmlCPPAException with its own error type, and other
    /// missing parts raise a plain Exception.
    /// </summary>
    public EbXmlDirective GetDirective(string partyName, string serviceName, string actionName,
      string roleName, bool isSender)
    {
      // This text is reused in every error message so that the failing lookup can be identified.
      string logInfo = String.Format("service: {0} action: {1} role: {2} isSender: {3}", serviceName, actionName, roleName, isSender);

      PartyInfo party = GetPartyInfo(partyName);

      ServiceBinding sbinding = GetServiceBinding(party, roleName, serviceName, actionName, isSender);
      if (sbinding == null)
      {
        throw new EbxmlCPPAException(enumEbxmlCPPAExceptionErrorType.ROLE_SERVICE, String.Format("Could not find a ServiceBinding element for parameters: {0}", logInfo));
      }

      ActionBindingtype actionBinding = GetActionBinding(sbinding, actionName, isSender);
      if (actionBinding == null)
      {
        throw new EbxmlCPPAException(enumEbxmlCPPAExceptionErrorType.ACTION, String.Format("Could not find a ActionBindingtype element for parameters: {0}", logInfo));
      }

      EbXmlDirective result = new EbXmlDirective();

      // The security flags are copied as they stand, and the text-valued ones go through
      // GetPersistanceLevel.
      if (actionBinding.BusinessTransactionCharacteristics == null)
      {
        throw new Exception(String.Format("Could not find a BusinessTransactionCharacteristics element for parameters: service: {0}", logInfo));
      }

      result.isNonRepudiationRequired = actionBinding.BusinessTransactionCharacteristics.isNonRepudiationRequired;
      result.isNonRepudiationReceiptRequired = actionBinding.BusinessTransactionCharacteristics.isNonRepudiationReceiptRequired;
      result.isConfidential = GetPersistanceLevel(actionBinding.BusinessTransactionCharacteristics.isConfidential);
      result.isAuthenticated = GetPersistanceLevel(actionBinding.BusinessTransactionCharacteristics.isAuthenticated);
      result.isAuthorizationRequired = actionBinding.BusinessTransactionCharacteristics.isAuthorizationRequired;
      result.isTamperProof = GetPersistanceLevel(actionBinding.BusinessTransactionCharacteristics.isTamperProof);
      result.isIntelligibleCheckRequired = actionBinding.BusinessTransactionCharacteristics.isIntelligibleCheckRequired;
      
      // The first SMTP channel listed by the action binding supplies the messaging
      // characteristics.
      DeliveryChannel delch = GetDeliveryChannelSMTP(party, actionBinding.ChannelId, isSender).FirstOrDefault();
      if (delch == null)
      {
        throw new Exception(String.Format("Could not find a SMTP channel in CPA for parameters: service: {0}", logInfo));
      }

      if (delch.MessagingCharacteristics == null)
      {
        throw new Exception(String.Format("Could not find a MessagingCharacteristics element for parameters: service: {0}", logInfo));
      }

      result.ackRequested = GetMessageCharacteristics(delch.MessagingCharacteristics.ackRequested);
      result.ackSignatureRequested = GetMessageCharacteristics(delch.MessagingCharacteristics.ackSignatureRequested);
      result.duplicateElimination = GetMessageCharacteristics(delch.MessagingCharacteristics.duplicateElimination);

      // This call walks the binding chain again to reach the same SMTP channel, then resolves its
      // doc exchange.
      var doexchange = GetDocExchange(party, roleName, serviceName, actionName, isSender);
      if (doexchange == null)
      {
        throw new Exception(String.Format("Could not find a DocExchange element for parameters: service: {0}", logInfo));
      }
      // The reliable messaging settings come from the sender or receiver binding that matches the
      // direction. If that binding is absent, rm stays null and the retry fields are not set.
      ReliableMessaging rm = null;

      if (isSender && doexchange.ebXMLSenderBinding != null)
      {
        rm = doexchange.ebXMLSenderBinding.ReliableMessaging;
      }
      else if (!isSender && doexchange.ebXMLReceiverBinding != null)
      {
        rm = doexchange.ebXMLReceiverBinding.ReliableMessaging;
      }

      if (rm != null)
      {
        // Retries and RetryInterval are copied only when both are present. If either is missing,
        // neither is set on the result.
        if (rm.Retries.HasValue && rm.RetryInterval.HasValue)
        {
          result.Retries = Convert.ToInt32(rm.Retries.Value);
          result.RetryInterval = rm.RetryInterval.Value;
        }
      }

      return result;
    }

    

    /// <summary>
    /// Loads the same base64 profile twice so that the two helpers hold separate parsed documents.
    /// CreateCPA renames only the second one. The first party must still be named CompanyA, and
    /// after the rename the second must be named CompanyB.
    /// </summary>
    public static IEbxmlCPAHelper CreateCPA(string xmlCppBase64)
    {
      IEbxmlCPPHelper cpp1 = EbxmlCPPAHelper.CreateInstance< IEbxmlCPPHelper>(xmlCppBase64);
      IEbxmlCPPHelper cpp2 = EbxmlCPPAHelper.CreateInstance<IEbxmlCPPHelper>(xmlCppBase64);
      string cpa = CreateCPA("CompanyA", cpp1, "CompanyB", cpp2, "cpaid");
      return EbxmlCPPAHelper.CreateInstance<IEbxmlCPAHelper>(cpa);
    }
  }


}
