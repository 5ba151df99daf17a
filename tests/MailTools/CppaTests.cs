/*
 * Loads sample CPPs from embedded resources, checks that schema-invalid ones are refused, builds a
 * CPA from two of them and reads each party's delivery directives out of it. Sample feeds Cpp, and
 * the string CreateCPA returns is read back through CreateInstance<IEbxmlCPAHelper>.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Xunit;

namespace Tests.MailTools
{
    /// <summary>CPPs loaded and validated, a CPA made from two of them, and directives looked up in it.</summary>
    public class CppaTests
    {
        private static string Sample(string name)
        {
            // A missing resource gives a null stream, on which the StreamReader constructor throws
            // ArgumentNullException.
            using (Stream stream = typeof(CppaTests).Assembly.GetManifestResourceStream("MailTools.Data." + name))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        private static IEbxmlCPPHelper Cpp(string xml)
        {
            return EbxmlCPPAHelper.CreateInstance<IEbxmlCPPHelper>(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)));
        }

        [Fact]
        public void CppIsLoadedAndValidated()
        {
            IEbxmlCPPHelper cpp = Cpp(Sample("cpp-legekontoret.xml"));

            Assert.Equal("Legekontoret", cpp.GetCPPRoot().PartyInfo.Single().partyName);
            Assert.Equal("80001", cpp.ListPartyInfo.Single().PartyId.Single().TypedValue);
        }

        [Fact]
        public void CppAgainstTheSchemaIsRefused()
        {
            // Removing the party id element leaves the profile invalid against its schema, while
            // renaming the root makes it a different document type.
            string withoutPartyId = Sample("cpp-legekontoret.xml").Replace("<tp:PartyId tp:type=\"HER\">80001</tp:PartyId>", "");
            string agreementAsProfile = Sample("cpp-legekontoret.xml").Replace("CollaborationProtocolProfile", "CollaborationProtocolAgreement");

            Assert.Throws<XmlSchemaValidationException>(() => Cpp(withoutPartyId));
            // ThrowsAny is used because the exception a wrong root raises is not pinned to one
            // type.
            Assert.ThrowsAny<Exception>(() => Cpp(agreementAsProfile));
        }

        [Fact]
        public void CpaFromTwoCppsGivesTheDirectiveOfEachSide()
        {
            string cpaBase64 = EbxmlCPPAHelper.CreateCPA("Legekontoret", Cpp(Sample("cpp-legekontoret.xml")),
                "Sykehuset", Cpp(Sample("cpp-sykehuset.xml")), "cpa-80001-80002");
            IEbxmlCPAHelper cpa = EbxmlCPPAHelper.CreateInstance<IEbxmlCPAHelper>(cpaBase64);

            Assert.Equal("cpa-80001-80002", cpa.GetCPARoot().cpaid);
            // The expected values on the sender side are those of the sample profile's delivery
            // settings for this service and action.
            EbXmlDirective send = cpa.GetDirective("Legekontoret", "Dialog", "Foresporsel", "Sender", true);
            Assert.Equal(enumEbXmlPersistanceLevel.TransientAndPersistent, send.isConfidential);
            Assert.Equal(enumEbXmlperMessageCharacteristics.Always, send.ackRequested);
            Assert.Equal(true, send.isNonRepudiationRequired);
            Assert.Equal(3, send.Retries);
            Assert.Equal(TimeSpan.FromHours(2), send.RetryInterval);

            EbXmlDirective receive = cpa.GetDirective("Sykehuset", "Dialog", "Foresporsel", "Receiver", false);
            Assert.Equal(5, receive.Retries);

            // An action neither profile offers makes the lookup throw, with the role and service
            // given as the error type.
            var unknown = Assert.Throws<EbxmlCPPAException>(() => cpa.GetDirective("Legekontoret", "Dialog", "Ukjent", "Sender", true));
            Assert.Equal(enumEbxmlCPPAExceptionErrorType.ROLE_SERVICE, unknown.ErrorType);
        }

        [Fact]
        public void PlaceholderIdsOfTheSecondCppAreRenamedOnBothSides()
        {
            // Replace is case-sensitive, so the lower-case and the capitalised party names are
            // both swapped for the placeholder.
            string placeholders = Sample("cpp-sykehuset.xml").Replace("sykehus", "CompanyA").Replace("Sykehuset", "CompanyA");
            IEbxmlCPAHelper cpa = EbxmlCPPAHelper.CreateInstance<IEbxmlCPAHelper>(EbxmlCPPAHelper.CreateCPA("Legekontoret",
                Cpp(Sample("cpp-legekontoret.xml")), "Sykehuset", Cpp(placeholders), "cpa-80001-80002"));

            // The CPA still answers for "Sykehuset" with the sample's 5 retries, so the
            // placeholder was renamed to the given party name.
            Assert.Equal(5, cpa.GetDirective("Sykehuset", "Dialog", "Foresporsel", "Receiver", false).Retries);
        }
    }
}
