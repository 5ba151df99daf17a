using System;
using System.Linq;
using Galbemex.Samhandling.Link.LinkGUI.Reporting;
using Xunit;

namespace Tests.LinkGUI
{
    /// <summary>
    /// The admin GUI's message report counts messages per period of the chosen range; these are
    /// its period rules (the report itself is WPF and does not run here).
    /// </summary>
    public class MessageReportTests
    {
        [Fact]
        public void WeeksStartOnMondayAndCoverTheWholeRange()
        {
            var weeks = Period.ListFromRange(new DateTime(2026, 12, 2), new DateTime(2026, 12, 15), Period.enumReportingPeriods.Week);

            Assert.Equal(new[] { "30.11.2026", "07.12.2026", "14.12.2026" }, weeks.Select(w => w.ToString()).ToArray());
            Assert.Equal(new DateTime(2026, 12, 21), weeks.Last().EndOfPeriod);
        }

        [Fact]
        public void MonthsRunFromTheFirstAcrossTheYearEnd()
        {
            var months = Period.ListFromRange(new DateTime(2026, 11, 20), new DateTime(2027, 1, 3), Period.enumReportingPeriods.Months);

            Assert.Equal(new[] { new DateTime(2026, 11, 1), new DateTime(2026, 12, 1), new DateTime(2027, 1, 1) },
                months.Select(m => m.StartOfPeriod).ToArray());
        }
    }
}
