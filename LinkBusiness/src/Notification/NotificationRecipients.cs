using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification
{
    /// <summary>
    /// Notification recipients model
    /// </summary>
    public class NotificationRecipients
    {
        /// <summary>
        ///  Gets or sets an id of outserver to use to send SMS
        /// </summary>
        public int ?SmsOutserver { get; set; }

        /// <summary>
        ///  Gets or sets an id of outserver to use to send email
        /// </summary>
        public int? EmailOutserver { get; set; }

        /// <summary>
        /// Gets or sets the email recipients
        /// </summary>
        public IList<string> RecipientsEmails { get; set; }

        /// <summary>
        /// Gets or sets the SMS recipients
        /// </summary>
        public IList<string> RecipientsSmses { get; set; }

        /// <summary>
        /// Initializes a new NotificationRecipients instance
        /// </summary>
        public NotificationRecipients()
        {
            // Lists start empty so ParseXml and callers can add without null checks.
            RecipientsEmails = new List<string>();
            RecipientsSmses = new List<string>();
        }

        /// <summary>
        /// Loads NotificationRecipients model from xml
        /// </summary>
        /// <param name="xml">Source xml (notification rule root xnode)</param>
        /// <returns></returns>
        public static NotificationRecipients ParseXml(XDocument xml)
        {
            var model = new NotificationRecipients();
            // Validation runs after the model is created but before any use of the XML.
            if (xml == null) throw new ArgumentNullException("xml");
            if (xml.Root == null) throw new ArgumentException("Root tag is required");

            var recipients = xml.Root.Element("Recipients");
            // A rule without a Recipients element yields no recipients and no outservers.
            if (recipients == null) return model;

            var emailNode = recipients.Element("Email");
            if (emailNode != null) // parsing email recipients
            {
                foreach (var contactNode in emailNode.Elements("Contact"))
                {
                    var attrEmail = contactNode.Attribute("Email");
                    // Contact elements without the attribute are skipped silently; duplicates are
                    // kept.
                    if (attrEmail != null)
                        model.RecipientsEmails.Add(attrEmail.Value);
                }
            }

            var smsNode = recipients.Element("Sms");
            if (smsNode != null) // parsing SMS recipients
            {
                foreach (var contactNode in smsNode.Elements("Contact"))
                {
                    var attrPhone = contactNode.Attribute("Phone");
                    if (attrPhone != null)
                        model.RecipientsSmses.Add(attrPhone.Value);
                }               
            }

            var smsOutserverAttribute = recipients.Attribute("SmsOutserver"); // parsing SMS Outserver
            // A present but non-numeric value makes int.Parse throw, so a malformed attribute
            // fails the whole load.
            model.SmsOutserver = smsOutserverAttribute == null ? null : (int?) int.Parse(smsOutserverAttribute.Value);

            var emailOutserverAttribute = recipients.Attribute("EmailOutserver"); // parsing EMAIL Outserver
            model.EmailOutserver = emailOutserverAttribute == null ? null : (int?) int.Parse(emailOutserverAttribute.Value);

            return model;
        }

        /// <summary>
        ///  Saves model settings to given xml
        /// </summary>
        /// <param name="xml">Xml config to modify</param>
        public void SaveToXml(XDocument xml)
        {
            if (xml == null) throw new ArgumentNullException("xml");
            if (xml.Root == null) throw new ArgumentException("Root tag is required");

            var recipients = xml.Root.Element("Recipients");
            if (recipients == null)
            {
                recipients = new XElement("Recipients");
                xml.Root.Add(recipients);
            }
            // RemoveAll clears child elements and attributes, so recipients and outservers removed
            // from the model also disappear from the XML.
            recipients.RemoveAll();

            // The Email and Sms groups are written only when they contain entries, mirroring
            // ParseXml treating a missing group as empty.
            if (RecipientsEmails.Any())
            {
                var email = new XElement("Email");
                recipients.Add(email);
                foreach (var recipient in RecipientsEmails)
                    email.Add(
                        new XElement("Contact",
                                     new XAttribute("Email", recipient)
                            )
                        );
            }

            if (RecipientsSmses.Any())
            {
                var sms = new XElement("Sms");
                recipients.Add(sms);
                foreach (var recipient in RecipientsSmses)
                    sms.Add(
                        new XElement("Contact",
                                     new XAttribute("Phone", recipient)
                            )
                        );
            }

            // A null outserver writes no attribute, which ParseXml reads back as null.
            if (SmsOutserver != null)
                recipients.Add(new XAttribute("SmsOutserver", SmsOutserver.Value));

            if (EmailOutserver != null)
                recipients.Add(new XAttribute("EmailOutserver", EmailOutserver.Value));
        }
    }
}
