/*
 * Computes the assembly's build moment as a second count from the start of 2000, based on the
 * assembly version numbers.
 */
using System;
using System.Reflection;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools
{
    public static class MessageToolsVersionHelper
    {
        /// <summary>
        /// Returns the MessageTools_v1 build time in seconds since Jan 2000
        /// </summary>
        /// <returns></returns>
        public static int GetBuildTime()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            int days = version.Build;
            // Revision counts two-second steps, so Build 100 with Revision 1800 gives 100 × 86400
            // + 3600 = 8643600 seconds.
            int seconds = version.Revision * 2;
            DateTime jan2000 = new DateTime(2000, 01, 01, 00, 00, 00);
            DateTime buildTime = jan2000.AddDays(days).AddSeconds(seconds);
            TimeSpan totalTime = buildTime - jan2000;

            return (int)totalTime.TotalSeconds;
        }
    }
}
