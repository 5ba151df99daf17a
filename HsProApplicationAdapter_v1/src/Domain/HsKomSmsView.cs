/*
 * Plain data holder with a mobile number, text content, an int HostSmsId and several nullable date
 * and time values; every setter, Id included, is public.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class HsKomSmsView
    {
        public virtual int Id { get; set; }
        public virtual DateTime? TheDate { get; set; }
        public virtual DateTime? Send { get; set; }
        public virtual string MobileNumber { get; set; }
        public virtual int HostSmsId { get; set; }
        public virtual string TextContent { get; set; }
        public virtual DateTime? Date { get; set; }
        public virtual int? FromTime { get; set; }
    }
}
