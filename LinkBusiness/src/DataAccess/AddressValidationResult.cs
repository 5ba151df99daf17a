using Galbemex.Link.AddressValidationClient;
using AddressValidationResultEnum =
    Galbemex.Link.AddressValidationClient.AddressValidationResult_enum;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;

    /// <summary>
    /// Denne typen lagrer informasjon om adresse og utfall av adresseoppslaget
    /// </summary>
    public class AddressValidationResult
    {
        /// <summary>
        /// Resultat av adressevalideringen
        /// </summary>
        public AddressValidationResultEnum AddressValidationResults_enum { get; set; }

        /// <summary>
        /// Utvalgt adresse i valideringsresultatet, henholdsvis;
        /// til den registrerer har godkjent, en korreksjon gjort av validator eller den registrerte adressen.
        /// </summary>
        public AddressV2 SuggestedAddress { get; set; }

        /// <summary>
        /// Liste over andre alternative forslag til registrert adresse.
        /// </summary>
        public AddressV2[] AlternativeAddresses { get; set; }

        /// <summary>
        /// Unikt id for å kalle validatoren mot alternativ
        /// </summary>
        public Guid? AlternativesGuid { get; set; }

        /// <summary>
        /// Leaves every property at its default, so SuggestedAddress, AlternativeAddresses and
        /// AlternativesGuid start as null rather than empty, and the result enum holds the value
        /// zero until the caller sets it. Readers must therefore handle null.
        /// </summary>
        public AddressValidationResult()
        {
        }
    }
}
