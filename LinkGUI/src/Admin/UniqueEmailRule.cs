/*
 * A WPF validation rule that fails when the entered value equals the email of another partner from
 * the web service. The partner list is fetched again on each validation.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
    {
    public class UniqueEmailRule : ValidationRule
        {
        private ULpartner _partner;
        public ULpartner Partner
            {
            get { return _partner; }
            set { _partner = value; }
            }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
            {
            var partners = ULDataSources.WebService.getPartners();
            var emails   = new System.Collections.Generic.List<string>();

            foreach (var partner in partners)
                {
                // Skipping every address equal to Partner's current email lets the partner keep
                // its own address. With partners "a@x" and "b@x" and Partner at "a@x", entering
                // "b@x" fails and "a@x" passes. The comparison is exact and case-sensitive, and
                // Partner must be set.
                if (Partner.EmailAddress != partner.EmailAddress)
                    emails.Add(partner.EmailAddress);
                }

            return new ValidationResult(!emails.Contains(value as string),
                Properties.Resources.PartnerDialog_EnterUniqueEmail);
            }
        }
    }
