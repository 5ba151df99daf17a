/*
 * Folders a message can sit in; Kladd is value zero and the default.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain {
    public enum MessageFolder {
        Kladd,
        Innboks,
        Behandlet,
        Sendt,
        Slettet
    }
}
