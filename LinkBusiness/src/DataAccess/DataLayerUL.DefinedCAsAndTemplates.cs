/*
 * Supplies two fixed lookups for the data layer: a built-in list of root certificate authorities
 * and a search over the defined CPP templates by id. GetDefinedCAs builds its whole list in code
 * on each call, giving every entry an id, a common name and PEM certificate text, and returns it
 * as a new ObservableCollection. GetDefinedCppTemplate filters the collection returned by
 * GetDefinedCppTemplates on the template id and hands back the first match. GetDefinedCAs reads
 * and writes no shared state, so calls to it need no particular order.
 */
using System.Collections.ObjectModel;
using System.Data.Linq;
using System.Linq;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.Transactions;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    public partial class DataLayerUL : DataLayerBase<linqUniqueLinkDataContext>
    {
        #region Root Certificates
        /// <summary>
        /// Builds the fixed set of root certificates in a set order and returns it. Every call
        /// creates new ULRootCertificate objects and a new collection, so a caller that edits or
        /// adds to the result does not change what later calls return. The result is never empty:
        /// it always holds the seven entries below, with RootCertificateId values 1 through 7.
        /// </summary>
        public static ObservableCollection<ULRootCertificate> GetDefinedCAs()
        {
            // An ObservableCollection raises change notifications when items are added or removed.
            // The list is complete before it is returned, so only changes the caller makes
            // afterwards raise notifications that reach any listener.
            ObservableCollection<ULRootCertificate> CAs = new ObservableCollection<ULRootCertificate>();

            // Each block below follows the same four steps: create the object, set the flag, set
            // the id, set the common name and PEM text, then add it. The local variable name has
            // no effect on the result; only the assigned properties and the order of Add calls
            // count.
            ULRootCertificate BuyPCAClass3 = new ULRootCertificate();
            // All seven entries set this flag to true, so any code that reads
            // IsDefinedRootCertificate sees every member of this list flagged the same way.
            BuyPCAClass3.IsDefinedRootCertificate = true;
            // Ids are assigned by hand and rise by one in the order the entries are added, so an
            // entry's position in the returned collection is its id minus one. For example, index
            // 0 holds id 1 and index 6 holds id 7. A new entry appended at the end would keep this
            // pattern with id 8.
            BuyPCAClass3.RootCertificateId = 1;
            BuyPCAClass3.Cn = "Buypass Class 3 CA 1";
            // Cert holds the certificate as PEM text: a BEGIN CERTIFICATE header, base64 lines
            // joined by \r\n, and an END CERTIFICATE footer. Code that parses it has to accept
            // this header-and-footer form, not raw DER bytes.
            BuyPCAClass3.Cert = "-----BEGIN CERTIFICATE-----\r\nMIIDTzCCAjmgAwIBAgIBATALBgkqhkiG9w0BAQUwSzELMAkGA1UEBhMCTk8xHTAb\r\nBgNVBAoMFEJ1eXBhc3MgQVMtOTgzMTYzMzI3MR0wGwYDVQQDDBRCdXlwYXNzIENs\r\nYXNzIDMgQ0EgMTAeFw0wNTA1MDkxNDEzMDNaFw0xNTA1MDkxNDEzMDNaMEsxCzAJ\r\nBgNVBAYTAk5PMR0wGwYDVQQKDBRCdXlwYXNzIEFTLTk4MzE2MzMyNzEdMBsGA1UE\r\nAwwUQnV5cGFzcyBDbGFzcyAzIENBIDEwggEiMA0GCSqGSIb3DQEBAQUAA4IBDwAw\r\nggEKAoIBAQCkjtd02Slk3l8fh4CR6k455hnGRAuA1QuvUweLEr3mZ/ACsYn2YIrE\r\nW7BC0cAhqMvhm+9kUbanzxX1dIBoBJCgWKLmdKZTU1VIYz+SVt0kTo74uiv/8zSK\r\nnijXNJ+sL9YP8aQvvVKySYVtOTXwRDCTRiTztudT+7xhr6mjFPvCFxeEbOB8iPjJ\r\nHFcs8D1+lLwlk4TomgCaRQVCV4D0Ts7Zrjn2yFMQDGU6R3tgwtb6kcnGcWy9kYc8\r\nkYZJq/MPoGwmdl4crJtx5Y28myEenNY4fiSAFTGClrFJ02I3W4gMCmI0/qdIfpmx\r\nMIuQN5UcqB+lLI30Vcjb3VkKwq14oPSLAgMBAAGjQjBAMA8GA1UdEwEB/wQFMAMB\r\nAf8wHQYDVR0OBBYEFDgU5sjwqaQD9E4+IqNb8tbgrUB0MA4GA1UdDwEB/wQEAwIB\r\nBjALBgkqhkiG9w0BAQUDggEBAH/PPxTddt3bsIIowXYeDeSn8yMTo/EwfeWAN2rb\r\n2J7ATIQ/2EO+mMOnAKV4GizHtlr1iVAacuNEPTEGOuXbr4mV5BwtfZmR0Fn3lBZD\r\naNIfU2IVSvm+OSDlgp07liJVDEUHuPugMfNSL6NVsnHVdR0VPu7QtQro98333c4D\r\nTjEwPkVXvJIHQx0XhluyZNEyZjQQy3Xa5pA4X1UAuOsmBBZ3oaUh2IkTHG0P0N0w\r\n2zIwNQRkFw+bHJoRcETpe4QanR38k0CIHzMcB9h9elZhvaM9bSr38rggo3G7psyV\r\nwh3hoUI+OpVTg+/QDlt3Qnjeccz9LXh48qmlr68A2FKZlbo=\r\n-----END CERTIFICATE-----";
            CAs.Add(BuyPCAClass3);

            // The variable name and the Cn assigned below do not match, so always go by Cn and
            // RootCertificateId when identifying this entry.
            ULRootCertificate BuyPCAClass3New = new ULRootCertificate();
            BuyPCAClass3New.IsDefinedRootCertificate = true;
            BuyPCAClass3New.RootCertificateId = 2;
            // Cn is stored as a plain string next to the certificate. Nothing in this method reads
            // it back from the PEM text or checks it against that text.
            BuyPCAClass3New.Cn = "First ZebSign Community ID CA";
            BuyPCAClass3New.Cert = "-----BEGIN CERTIFICATE-----\r\nMIICUDCCAbmgAwIBAgICJyswDQYJKoZIhvcNAQEFBQAwUzELMAkGA1UEBhMCTk8x\r\nHDAaBgNVBAoTE1plYlNpZ24gLSA5ODMxNjM0MzIxJjAkBgNVBAMTHUZpcnN0IFpl\r\nYlNpZ24gQ29tbXVuaXR5IElEIENBMB4XDTAzMDIwODEzMjU0NFoXDTEzMDIwODEz\r\nMjU0NFowUzELMAkGA1UEBhMCTk8xHDAaBgNVBAoTE1plYlNpZ24gLSA5ODMxNjM0\r\nMzIxJjAkBgNVBAMTHUZpcnN0IFplYlNpZ24gQ29tbXVuaXR5IElEIENBMIGfMA0G\r\nCSqGSIb3DQEBAQUAA4GNADCBiQKBgQCQUqwARe+juv7F3KUv6YMmoMiaspb5l93v\r\n9jUnZ29QAC5XfmYBFAJziE7kP4u4QktLLZ6zbrZLYgwlh/2oj6zaT9xSFcir0mP6\r\nH5JvCgbLDdiYiDPQVNtqCv4S+NqYvR2bqAlxCB6NiwWn2LoAc+7BIJ+48jOQJVFk\r\nZPnja6t/+wIDAQABozMwMTAPBgNVHRMBAf8EBTADAQH/MBEGA1UdDgQKBAhP/RJ5\r\nkpP75jALBgNVHQ8EBAMCAQYwDQYJKoZIhvcNAQEFBQADgYEAZOd3Q4fJMTixT4e8\r\nR0n7IPeHNEY7eL4IFUz7ghLXBIpdqa29zA6PMz2h7rf4KDvGqn8dtCo5VnRCQUSh\r\nqwu52aik3yaXk4idzRq+GW0DtmPoCWfrrGCPaqdefhOxZr5y72lBxQo1diYCmTQj\r\ndGLwQ9iaWQbtT3+jvsxeCARf0EM=\r\n-----END CERTIFICATE-----";
            CAs.Add(BuyPCAClass3New);

            // Entry with id 3. It follows the same pattern as the entries above: the flag is set
            // to true and the PEM text is added unchanged.
            ULRootCertificate BuyPClass3 = new ULRootCertificate();
            BuyPClass3.IsDefinedRootCertificate = true;
            BuyPClass3.RootCertificateId = 3;
            BuyPClass3.Cn = "Buypass Class 3 Root CA";
            BuyPClass3.Cert = "-----BEGIN CERTIFICATE-----\r\nMIIFWTCCA0GgAwIBAgIBAjANBgkqhkiG9w0BAQsFADBOMQswCQYDVQQGEwJOTzEd\r\nMBsGA1UECgwUQnV5cGFzcyBBUy05ODMxNjMzMjcxIDAeBgNVBAMMF0J1eXBhc3Mg\r\nQ2xhc3MgMyBSb290IENBMB4XDTEwMTAyNjA4Mjg1OFoXDTQwMTAyNjA4Mjg1OFow\r\nTjELMAkGA1UEBhMCTk8xHTAbBgNVBAoMFEJ1eXBhc3MgQVMtOTgzMTYzMzI3MSAw\r\nHgYDVQQDDBdCdXlwYXNzIENsYXNzIDMgUm9vdCBDQTCCAiIwDQYJKoZIhvcNAQEB\r\nBQADggIPADCCAgoCggIBAKXaCpUWUOOV8l6ddjEGMnqb8RB2uACatVI2zSRHsJ8Y\r\nZLya9vrVediQYkwiL944PdbgqOkcLNt4EemOaFEVcsfzM4fkoF0LXOBXByow9c3E\r\nN3coTRiR5r/VUv1xLXA+58bEiuPwKAv0dpihi4dVsjoT/Lc+JzeOIuOoTyrvYLs9\r\ntznDDgFHmV0ST9tD+leh7fmdvhFHJlsTmKtdFoqwNxxXnUX/iJY2v7vKB3tvh2PX\r\n0DJq1l1sDPGzbjniazEuOQAnFN44wOwZZoYS6J1yFhNkUsepNxz9gjDthBgd9K5c\r\n/3ATAOux9TN6S9ZV+AWNS2mw9bMoNlwUxFFzTWsL8TQH2xc519woe2v1n/MuwU8X\r\nKhDzzMro6/1rqy6any2CbgTUUgGTLT2G/H783+9CHaZr77kgxve9oKeV/afmiSTY\r\nzIw0bOIjL9kSGiG5VZFvC5F5GQytQIgLcOJ60g7YaEi7ghM5EFjp2CoHxhLbWNvS\r\nO1UQRwUVZ2J+GGOmRj8JDlQyXr8NYnon74Do29lLBlo3WiXQCBJ31G8JUJc9yB3D\r\n34xFMFbG02SrZvPAXpacw8Tvw3xrizp5f7NJzz3iiZ+gMEuFuZyUJHmPfWupRWgP\r\nK9Dx2hzLabjKSWJtyNBjYt1gD1iqj6G8BaVmos8bdrKEZLFMOVLAMLrwjEsCsLa3\r\nAgMBAAGjQjBAMA8GA1UdEwEB/wQFMAMBAf8wHQYDVR0OBBYEFEe4zf/lb+74suwv\r\nTg75JbCOPGvDMA4GA1UdDwEB/wQEAwIBBjANBgkqhkiG9w0BAQsFAAOCAgEAACAj\r\nQTUEkMJAYmDv4jVM1z+s4jSQuKFvdvoWFqRINyzpkMLyPPgKn9iB5btb2iUspKdV\r\ncSQy9sgL8rxq+JOssgfCX5/bzMiKqr5qb+FJEMwx14C7u8jYog5kV+qi9cKpMRXS\r\nIGrs/CIBKM+GuIAeqcwRpTzyFrNHnfzSgCHEy9BHcEGhyoMZCCxt8l13nIoUE9Q2\r\nHJLw5QY33KbmkJs4j1xrG0aGQ0JfPgEHU1RdZX33inOhmlRaHylDFCfChQ+1iHsa\r\nO5S3HWCntZznKWlXWpuTekMwGwPXYshApqr8ZORK15FTAaggiG6cX0S5y2CBNOxv\r\n033aSF/rtJC8LakcC6wc1aJoIIAE1vyxjy+7SjENSoYc6+I2KSb12tjE8nVhz36u\r\ndmNKekBlk4f4HoCMhuWG1o8O/FMsYOgWYRqiPkN7zTlgVGr18okmAWiDSKIz6MkE\r\nkbIRNBE+6tBDGR8Dk5AM/1E9V/RBbuHLoL7ryWPNbczk+DaqaJ3tvV2XcEQNtg41\r\n3OEMXbugUZTLfhbrES+jkkXITHHZvMmZUldGL1DPvTVp9D0VzgalLA8+9oG6lLvD\r\nu79leNKGef9JOxqDDPDeeOzI8k1MGt6CKfjBWtrt7uYnXuhF0J0cUahoq0Tj0Itq\r\n4/g7u9xN12TyUb7mqqta6THuBrxzvxNiCp/HuZc=\r\n-----END CERTIFICATE-----";
            CAs.Add(BuyPClass3);

            // Entry with id 4. Its position in the list, index 3, follows from the order of the
            // Add calls, not from any sort.
            ULRootCertificate BuyPCAClass3New2018 = new ULRootCertificate();
            BuyPCAClass3New2018.IsDefinedRootCertificate = true;
            BuyPCAClass3New2018.RootCertificateId = 4;
            BuyPCAClass3New2018.Cn = "Buypass Class 3 CA 3";
            BuyPCAClass3New2018.Cert = "-----BEGIN CERTIFICATE-----\r\nMIIEyzCCArOgAwIBAgIBHjANBgkqhkiG9w0BAQsFADBOMQswCQYDVQQGEwJOTzEd\r\nMBsGA1UECgwUQnV5cGFzcyBBUy05ODMxNjMzMjcxIDAeBgNVBAMMF0J1eXBhc3Mg\r\nQ2xhc3MgMyBSb290IENBMB4XDTEyMDkyNTA4MDUxOVoXDTMyMDkyNTA4MDUxOVow\r\nSzELMAkGA1UEBhMCTk8xHTAbBgNVBAoMFEJ1eXBhc3MgQVMtOTgzMTYzMzI3MR0w\r\nGwYDVQQDDBRCdXlwYXNzIENsYXNzIDMgQ0EgMzCCASIwDQYJKoZIhvcNAQEBBQAD\r\nggEPADCCAQoCggEBAON6Gk4TsoAn39gyUXBUfjcLNaq1FLlq2mSqt7l4EUALQfwf\r\nw//3jcKPb70rGYD1Mw46shRoL2gFJP3mD5FYe+5pAKqJ1VRdFb/qO/HnYPPBx2vz\r\nbEJgOafCuBX6wEMJc0O8cTsv/MqLvW8K88S+ziZcTSXMo95XkYGcYyaQiS5PR1mz\r\nATTvA/Xm811oCI8jZD2ZjSQ8KhB8ePaRNJTiOK/xYhqSvU9Un7i83NDSAeliZYW6\r\nasJ7g2DUcFWDytHvRJQtvd6tTxn+PUThC+IlgDJc6riJaIhYBqENID6LsBLdkSGI\r\nKsxVDsjDOZ3568D1XaRH9Wlo6Hj0792Ncu7AqZUCAwEAAaOBtjCBszAPBgNVHRMB\r\nAf8EBTADAQH/MB8GA1UdIwQYMBaAFEe4zf/lb+74suwvTg75JbCOPGvDMB0GA1Ud\r\nDgQWBBTMw/gHt5xtek71pysdBfmzRxyR0TAOBgNVHQ8BAf8EBAMCAQYwEQYDVR0g\r\nBAowCDAGBgRVHSAAMD0GA1UdHwQ2MDQwMqAwoC6GLGh0dHA6Ly9jcmwuYnV5cGFz\r\ncy5uby9jcmwvQlBDbGFzczNSb290Q0EuY3JsMA0GCSqGSIb3DQEBCwUAA4ICAQAJ\r\nEHvXHhjk5VKHDDvh5R3eaNjLNXwK9FQ65TIjkeciZcO53wHqumFBJX0fI7bYOthY\r\n1RZQElyefhn9SQlNDiPYrGwfbv94A1RQq8WHFpafUHoGjgmorgHoCRm/JKAjuFvE\r\n5NYc1EW2h8rAtg2apNRXe+TrTfLHH4gNYD6+Rd9L7zI6RQRgO11lmaWmC5C6VdBJ\r\nfOtX/gCjpjOwhb9RXwKdGXlbCgpLlv5dhMcSjgxz7NJW3sjyWIhelt5vr7iK+3Xq\r\ne1mTA869l8rb7eDXHpavH/fOQYlHNWDSJQBkA6nbPpYwTy0FWOEdSTrrsb0NLyiF\r\n6snEzMyoMIfezj1yZJO+ATnZXeIsnrIRW5kL2BmHG0FJ7Up/zq89trNh8eYFE2wP\r\nYKhAM3UZNT0jzLLpabJQEFCqoX3XEPYyAIYJzGbvnCYAPesy88MY9gZBVTCfNuyJ\r\nr1qrFn2B+fCwwD1ZCOcg3FHr0K601z+v4KWB19T1ui81cNWdadchU3UxH3i5ZJIi\r\n8z8abzj8E8l4sl5SD8iyUW58OF+bScx+P+RG2+DPw7uHbqItCYlpl/+YXhKCeGbZ\r\n/mI4xHipWuuamnYzZcD1TJ2g+0J9aqLavrBrnhtR0tWS2gmds5G4yNxROB1uQLZP\r\nFswq7WjfCUK3A8RrnNGcGPaCOf4BAou0GAiGo8kWwg==\r\n-----END CERTIFICATE-----";
            CAs.Add(BuyPCAClass3New2018);

            // Entry with id 5. Its Cn is longer and contains spaces and a hyphen, so code that
            // shows or compares Cn values must not assume short or single-word names.
            ULRootCertificate CommfidesCpnEnterprise256 = new ULRootCertificate();
            CommfidesCpnEnterprise256.IsDefinedRootCertificate = true;
            CommfidesCpnEnterprise256.RootCertificateId = 5;
            CommfidesCpnEnterprise256.Cn = "Commfides CPN Enterprise-Norwegian SHA256 CA";
            CommfidesCpnEnterprise256.Cert = "-----BEGIN CERTIFICATE-----\r\nMIIE/zCCA+egAwIBAgIIGPyUOk9zbb8wDQYJKoZIhvcNAQELBQAwgZ4xIjAgBgNV\r\nBAMTGUNQTiBSb290Q0EgU0hBMjU2IENsYXNzIDMxQDA+BgNVBAsTN0NvbW1maWRl\r\ncyBUcnVzdCBFbnZpcm9ubWVudCAoYykgMjAxMSBDb21tZmlkZXMgTm9yZ2UgQVMx\r\nKTAnBgNVBAoTIENvbW1maWRlcyBOb3JnZSBBUyAtIDk4OCAzMTIgNDk1MQswCQYD\r\nVQQGEwJOTzAeFw0xMTAyMjgxMzQ4MzlaFw0yNDEyMzExMzQ4MzlaMIGiMSYwJAYD\r\nVQQDEx1DUE4gRW50ZXJwcmlzZSBTSEEyNTYgQ0xBU1MgMzFAMD4GA1UECxM3Q29t\r\nbWZpZGVzIFRydXN0IEVudmlyb25tZW50IChjKSAyMDExIENvbW1maWRlcyBOb3Jn\r\nZSBBUzEpMCcGA1UEChMgQ29tbWZpZGVzIE5vcmdlIEFTIC0gOTg4IDMxMiA0OTUx\r\nCzAJBgNVBAYTAk5PMIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAtK79\r\n6AAd+tl9xUokvNu1xd9L6CDZrZnXhLBLPEAdjxE19GzhqMcIYOLOm2vMyZbEao9s\r\niCcAvVmAJ8J/62aeiu0nTCWKmqTj6bT0in8IYvoecelhdmhMrlLSRHI0GeHvl0CP\r\nfwTOxd5eBuJh9AIo0LZXeEHiNwAF4kJRCIy/8nVstW/gX9MTJALEXj6mThyu4o9/\r\nF5XsDD42NnplE5Aj9Ov+82RO+Xtm6TisJehRECW7LdtctqdhujfE/HkxWcGgu+1Q\r\n0KH75pDpbE3+Z/Kovi0S4P9i7mnPz3ePG2Qt3Wp3PFygLRi85uYXgS+HgxzwES89\r\nv0b19Fgx7/0AxjCsAQIDAQABo4IBOTCCATUwOwYIKwYBBQUHAQEELzAtMCsGCCsG\r\nAQUFBzABhh9odHRwOi8vb2NzcDEuY29tbWZpZGVzLmNvbS9vY3NwMB0GA1UdDgQW\r\nBBSSzYAcHsG5eTy1qIOSyFyIjUjOuTAPBgNVHRMBAf8EBTADAQH/MB8GA1UdIwQY\r\nMBaAFJaGX+CMGhTDpoLi45mhYTWiFhjhMBYGA1UdIAQPMA0wCwYJYIRCAR0NAQEA\r\nMH0GA1UdHwR2MHQwOKA2oDSGMmh0dHA6Ly9jcmwxLmNvbW1maWRlcy5jb20vQ29t\r\nbWZpZGVzUk9PVC1TSEEyNTYuY3JsMDigNqA0hjJodHRwOi8vY3JsMi5jb21tZmlk\r\nZXMuY29tL0NvbW1maWRlc1JPT1QtU0hBMjU2LmNybDAOBgNVHQ8BAf8EBAMCAYYw\r\nDQYJKoZIhvcNAQELBQADggEBAIg2W2JTzLjr14IX6TLekCXxHn4ZEtVtNuJhA9sB\r\nQvHWM/9BZyl6S6TLKshEWxZ51SejOMnsGQhtPYMN/sg59XVVwaOgvSs7J/4JRNYO\r\nIZCvwYumoEByJyLR8uIgXE6599proIHbmeD3xPu5O/DUAk5vVKDT+sW9svrjaZLh\r\nsU72MTdtInF00qMCiif+tIBDvrLnoMgawZlQK1wgxv0U8sdYl/GnR3UmVNGlxOLD\r\nODOGE5NeHV/eRZJ1gaTgNt/M2oDthqJ5SNpc05k+SELSwtEUo71dR2hdKKIUcsiM\r\nk9s3q+DYos59SMK4RVCnWkNXsDuAw9q316+2IrMERfkJSUY=\r\n-----END CERTIFICATE-----";
            CAs.Add(CommfidesCpnEnterprise256);

            // Entry with id 6. It is added right after id 5, keeping the ids in rising order in
            // the collection.
            ULRootCertificate CPNRootSHA256CA = new ULRootCertificate();
            CPNRootSHA256CA.IsDefinedRootCertificate = true;
            CPNRootSHA256CA.RootCertificateId = 6;
            CPNRootSHA256CA.Cn = "CPN Root SHA256 CA";
            CPNRootSHA256CA.Cert = "-----BEGIN CERTIFICATE-----\r\nMIIEOzCCAyOgAwIBAgIIZGU4FfEKbvowDQYJKoZIhvcNAQELBQAwgZ4xIjAgBgNV\r\nBAMTGUNQTiBSb290Q0EgU0hBMjU2IENsYXNzIDMxQDA+BgNVBAsTN0NvbW1maWRl\r\ncyBUcnVzdCBFbnZpcm9ubWVudCAoYykgMjAxMSBDb21tZmlkZXMgTm9yZ2UgQVMx\r\nKTAnBgNVBAoTIENvbW1maWRlcyBOb3JnZSBBUyAtIDk4OCAzMTIgNDk1MQswCQYD\r\nVQQGEwJOTzAeFw0xMTAyMjgwOTEyMjJaFw0yNTAxMDEwOTEyMjJaMIGeMSIwIAYD\r\nVQQDExlDUE4gUm9vdENBIFNIQTI1NiBDbGFzcyAzMUAwPgYDVQQLEzdDb21tZmlk\r\nZXMgVHJ1c3QgRW52aXJvbm1lbnQgKGMpIDIwMTEgQ29tbWZpZGVzIE5vcmdlIEFT\r\nMSkwJwYDVQQKEyBDb21tZmlkZXMgTm9yZ2UgQVMgLSA5ODggMzEyIDQ5NTELMAkG\r\nA1UEBhMCTk8wggEiMA0GCSqGSIb3DQEBAQUAA4IBDwAwggEKAoIBAQDKz5CLVgBq\r\n/7vJvEnTA2Ba046lGu7Lwwwglq/4uiPc/1SEJI/pRr2qpIS2HXi+gq6p/0ig7XQU\r\n2KxRaYKgP4elSJkC7V49yu+UvlAEf1PQ3RmVUoNLsIeT7VbxyUwF/JCPOx7B95Rg\r\naTHQoAocZ+nsejZcPNenHXTq2EKrXHHuJDD2U7Dg5OGJq9D1/NaRl4/fGdUAZSgl\r\nArbAAM5gFsT0/p714rC4jTn9eMLrkyfMvBWRvjHQz+ctiElpkvX/GJsOtEFqtedV\r\nfnBoydiKOAsef0ICgt01yYaW5OPQgvg6B27tqFsJEgOltQ6chFvA8FFc++QiH6BX\r\nOJEGm/wmHozxAgMBAAGjezB5MB0GA1UdDgQWBBSWhl/gjBoUw6aC4uOZoWE1ohYY\r\n4TAPBgNVHRMBAf8EBTADAQH/MB8GA1UdIwQYMBaAFJaGX+CMGhTDpoLi45mhYTWi\r\nFhjhMBYGA1UdIAQPMA0wCwYJYIRCAR0KAQEAMA4GA1UdDwEB/wQEAwIBhjANBgkq\r\nhkiG9w0BAQsFAAOCAQEAVneyH1lbUcxaxrfi78cPSeWtSzO/QMsNsczzJmW33uTQ\r\n6lL3KuM5Htw13SzzKlG2UZYTbY+RiWBOpZT30Z9lkMwAC2epbuN9zczdsF8oZYfp\r\n6QQGn/hfSex0S5FuT85h7pEMlcZAGrKq+eojoe/RmTwCEX/0uxl14QDIlmAPNrEJ\r\nP4bg1+SN2ha+P4DX5XMGPfJkYCMmWBe6kmQkQkgJFmqAHJnZ/V72Sowyhinu6UnI\r\n47cVEAeqwOAtF/Cu6IRnvjV1Vse3wjRFy/mpNlbOq9IQBkBdXb2uXzRt78JmNWw0\r\nDGMYnXhJ13mUKFJJrZr6K6rRBFT7lkf0k+QnSkAvNA==\r\n-----END CERTIFICATE-----";
            CAs.Add(CPNRootSHA256CA);

            // Entry with id 7, the last one added. The method returns right after this Add, so the
            // collection ends with this entry.
            ULRootCertificate BuyPCAClass3cert = new ULRootCertificate();
            BuyPCAClass3cert.IsDefinedRootCertificate = true;
            BuyPCAClass3cert.RootCertificateId = 7;
            // This Cn is the same string as the one given to the entry with id 1, while the Cert
            // text differs. So Cn cannot serve as a unique key in this list, and a search by Cn
            // finds two entries. Only RootCertificateId tells the two apart.
            BuyPCAClass3cert.Cn = "Buypass Class 3 CA 1";
            BuyPCAClass3cert.Cert = "-----BEGIN CERTIFICATE-----\r\nMIIDUzCCAjugAwIBAgIBAzANBgkqhkiG9w0BAQsFADBLMQswCQYDVQQGEwJOTzEd\r\nMBsGA1UECgwUQnV5cGFzcyBBUy05ODMxNjMzMjcxHTAbBgNVBAMMFEJ1eXBhc3Mg\r\nQ2xhc3MgMyBDQSAxMB4XDTA1MDUwOTE0MTMwM1oXDTE2MDUwOTE0MTMwM1owSzEL\r\nMAkGA1UEBhMCTk8xHTAbBgNVBAoMFEJ1eXBhc3MgQVMtOTgzMTYzMzI3MR0wGwYD\r\nVQQDDBRCdXlwYXNzIENsYXNzIDMgQ0EgMTCCASIwDQYJKoZIhvcNAQEBBQADggEP\r\nADCCAQoCggEBAKSO13TZKWTeXx+HgJHqTjnmGcZEC4DVC69TB4sSveZn8AKxifZg\r\nisRbsELRwCGoy+Gb72RRtqfPFfV0gGgEkKBYouZ0plNTVUhjP5JW3SROjvi6K//z\r\nNIqeKNc0n6wv1g/xpC+9UrJJhW05NfBEMJNGJPO251P7vGGvqaMU+8IXF4Rs4HyI\r\n+MkcVyzwPX6UvCWThOiaAJpFBUJXgPROztmuOfbIUxAMZTpHe2DC1vqRycZxbL2R\r\nhzyRhkmr8w+gbCZ2Xhysm3HljbybIR6c1jh+JIAVMYKWsUnTYjdbiAwKYjT+p0h+\r\nmbEwi5A3lRyoH6UsjfRVyNvdWQrCrXig9IsCAwEAAaNCMEAwDwYDVR0TAQH/BAUw\r\nAwEB/zAdBgNVHQ4EFgQUOBTmyPCppAP0Tj4io1vy1uCtQHQwDgYDVR0PAQH/BAQD\r\nAgEGMA0GCSqGSIb3DQEBCwUAA4IBAQCFpYJ6LryjhPCuxwMa6pdG+o9tLL1AgTUU\r\nWzJzPlbXKRJPkT60DiLptFhhcqu0/hEDz5hAkWXU6gydQlk3lZQodNLWj9Db+WyY\r\ncasAxUSacqSuR/RT7G+myQEJ4Bl+4cBFjTY6McWCNifctCsJMhlNm3puHNytqwRy\r\nT2DoICHrURrzfaqnZ0hkNnf26Yhs0BDjWE/R+5SbzqmEVlLGVfZW8QzQMRNEnPkH\r\nMg3Ah6doPqjO+1+UAJgeI+dC9epf+iQgGlBdzw3NLYtqbs3fsHu2/40bbOum0qfI\r\nQ8MLRyH/421x8g3MeJ7SAUQ8+fU5RzbkZUfnpGLIcH82viL3C9Pg\r\n-----END CERTIFICATE-----";
            CAs.Add(BuyPCAClass3cert);

            // The caller receives the collection with all seven entries already added. No
            // filtering, sorting or removal of duplicates happens before the return.
            return CAs;
        }
        #endregion

        #region Templates
        /// <summary>
        /// Looks up one CPP template by its CppTemplateId. The id is compared for equality only, so
        /// any int is accepted, including zero and negative numbers. An id with no match gives the
        /// default value of ULPartnerAgreementEbxmlTemplate, which is null for a class type, so
        /// callers must check the result before using it.
        /// </summary>
        public static ULPartnerAgreementEbxmlTemplate GetDefinedCppTemplate(int definedTemplateId)
        {
            // Where followed by FirstOrDefault stops at the first element whose CppTemplateId
            // equals definedTemplateId. If several templates share that id, the one earliest in
            // the order given by GetDefinedCppTemplates wins and the rest are ignored. For
            // example, with ids 1, 2, 2 and a request for 2, the second element is returned.
            ULPartnerAgreementEbxmlTemplate template = GetDefinedCppTemplates().Where(a => a.CppTemplateId == definedTemplateId).FirstOrDefault();

            // Returned as found, with no copy made here, so the caller gets the same instance that
            // GetDefinedCppTemplates put in its result.
            return template;
        }
        #endregion
    }
}
