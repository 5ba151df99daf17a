/*
 * Declares navigation and field access for shared element kinds (HCP, Person, Patient,
 * Organisation) and for their idents, addresses and telecom entries. It builds on the target-stack
 * methods of ICommonMessage. A caller selects an element with a bool Target method or creates one
 * with an Add...Target method, then reads or adds its child values. The GetNext methods and
 * GetAddress return bool, so repeated children can be read in a loop.
 */
using System;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces
{
    /// <summary>
    /// Contains methods for common elements.
    /// </summary>
    public interface ICommonHandler : ICommonMessage
    {
        // Targets
        bool TargetHCP();

        bool TargetPerson();

        bool TargetPatient();

        bool TargetOrganisation();

        // Getters and setters
        void GetHCP(out string typeHealthcareProfessional,
                    out string roleToPatient,
                    out string familyName,
                    out string middleName,
                    out string givenName,
                    out DateTime? dateOfBirth,
                    out string sex,
                    out string nationality);

        /// <summary>
        /// Takes the same eight values, in the same order, that GetHCP returns. dateOfBirth is
        /// nullable.
        /// </summary>
        void AddHCPTarget(string typeHealthcareProfessional,
                            string roleToPatient,
                            string familyName,
                            string middleName,
                            string givenName,
                            DateTime? dateOfBirth,
                            string sex,
                            string nationality);

        void GetPerson(out string familyName,
                        out string middleName,
                        out string givenName,
                        out DateTime? dateOfBirth,
                        out string sex,
                        out string nationality);

        /// <summary>
        /// The parameter list matches GetPerson and GetPatient, so the same six values serve all
        /// three.
        /// </summary>
        void AddPersonTarget(string familyName,
                        string middleName,
                        string givenName,
                        DateTime? dateOfBirth,
                        string sex,
                        string nationality);

        void GetPatient(out string familyName,
                        out string middleName,
                        out string givenName,
                        out DateTime? dateOfBirth,
                        out string sex,
                        out string nationality);

        void AddPatientTarget(string familyName,
                        string middleName,
                        string givenName,
                        DateTime? dateOfBirth,
                        string sex,
                        string nationality);

        void GetOrganisation(out string organisationName, out string typeOrganisation);

        /// <summary>
        /// Uses the same two values as GetOrganisation, organisationName first and then
        /// typeOrganisation.
        /// </summary>
        void AddOrganisationTarget(string organisationName, string typeOrganisation);

        /// <summary>
        /// Of the two ident readers, this one also returns typeIdKodeverk. GetNextIdent returns
        /// only id and typeId.
        /// </summary>
        bool GetNextIdentWithKodeverk(out string id, out string typeId, out string typeIdKodeverk);

        bool GetNextIdent(out string id, out string typeId);

        /// <summary>
        /// AddIdent takes a kodeverk. AddPersonIdent and AddOrgIdent take only id and typeId.
        /// </summary>
        void AddIdent(string id, string typeId, string typeIdKodeverk);

        void AddPersonIdent(string id, string typeId);

        void AddOrgIdent(string id, string typeId);

        // Direct address
        /// <summary>
        /// Gets the address of the current target.
        /// </summary>
        /// <returns>Returns true if the address has been targeted. Returns false if there are no more addresses.</returns>
        bool GetAddress(out string type,
                        out string streetAdr,
                        out string postalCode,
                        out string city,
                        out string postbox,
                        out string county,
                        out string country);

        /// <summary>
        /// The parameter order matches GetAddress: type, streetAdr, postalCode, city, postbox,
        /// county, country.
        /// </summary>
        void AddAddress(string type, string streetAdr, string postalCode, string city, string postbox, string county, string country);

        /// <summary>
        /// The bool result serves as a loop condition. AddTeleCom takes the same three values in
        /// the same order.
        /// </summary>
        bool GetNextTeleCom(out string typeTelecom, out string teleAddress, out string urlPrefix);

        void AddTeleCom(string typeTelecom, string teleAddress, string urlPrefix);

    }
}
