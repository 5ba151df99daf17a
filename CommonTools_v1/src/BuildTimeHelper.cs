using System;
using System.IO;
using System.Reflection;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// This class serve as a helper class for extracting build times from PE (portable executable) binaries.<br/>
    /// A PE (portable executable) binary is either an executable (.exe) or a library (.dll). This is useful if<br/>
    /// you need to report as assemblies build time for example in a user interface.<br/>
    /// 
    /// The build time can either be read from the TimeDateStamp in the PE header of the file on disk, or be<br/>
    /// derived from the assembly version, where the build number holds the number of days since January 1st, 2000<br/>
    /// and the revision number holds the number of seconds since midnight divided by two.
    /// </summary>
    public static class BuildTimeHelper
    {
        /// <summary>
        /// Always returns 0 whatever the assembly.
        /// </summary>
        public static int GetSecondsSinceYear2000(Assembly a)
        {
            return 0;
        }

        /// <summary>
        /// Open the binary file and extract the number of seconds since midnight, January 1st, 2000.<br/>
        /// It directly parses the PE (portable executable) headers to get to the TimeDateStamp property,<br/>
        /// which holds the seconds since January 1st, 1970, and converts it.
        /// </summary>
        public static int GetSecondsSinceYear2000FromFile(Assembly a)
        {
            // Get assembly filename and path.
            string fileName = a.Location;
            if (string.IsNullOrEmpty(fileName))
                throw new Exception(string.Format("No location available for assembly ({0})", a.FullName));

            byte[] fileBuffer;

            // Open for read.
            using (FileStream f = File.OpenRead(fileName))
            {
                // Read the first 2048 bytes of the EXE or DLL.
                fileBuffer = new byte[2048];
                // 2048 bytes must reach the PE header start plus 8, or ToInt32 below throws.
                f.Read(fileBuffer, 0, 2048);
                f.Close();
            }

            // e_lfanew is at 60: Holds the relative address of the following PE file header in the binary file.
            int secondsSince1970 = BitConverter.ToInt32(fileBuffer, 60);

            // The TimeDateStamp is 8 bytes into the PE file header.
            int secondsSince1970Offset = BitConverter.ToInt32(fileBuffer, secondsSince1970 + 8);

            Console.WriteLine(string.Format("Seconds since 1970 ({0})", secondsSince1970Offset));

            // Convert to seconds since the year 2000 by subtracting the POSIX time of January 1st, 2000.
            const int posixTime2K = 946684800;
            // Example: a stamp of 946771200 gives 86400, one day after the 2000 epoch.
            int secondsSinceYear2000 = secondsSince1970Offset - posixTime2K;
            return secondsSinceYear2000;
        }

        /// <summary>
        /// This gets the number of seconds since midnight, January 1st, the year 2000 from the assembly version.<br/>
        /// The build number is taken as days since January 1st, 2000 and the revision number as the number of<br/>
        /// seconds since midnight divided by two.
        /// </summary>
        public static int GetSecondsSinceYear2000FromAssemblyVersion(Assembly a)
        {
            Version v = a.GetName().Version;
            int daysSince2000 = v.Build;
            // Example: build 100 and revision 1800 give 100*86400 + 3600 = 8643600 seconds.
            int secondsSinceLastComplete2SecondInterval = v.Revision * 2;

            var visualStudioAssemblyStartDate = new DateTime(2000, 1, 1, 0, 0, 0);	// 01/01/2000 00:00:00, year, month, day, hour, minute, second 
            var timeSinceStartDate = visualStudioAssemblyStartDate.AddDays(daysSince2000).AddSeconds(secondsSinceLastComplete2SecondInterval) - visualStudioAssemblyStartDate;
            var secondsSinceYear2000 = (int)timeSinceStartDate.TotalSeconds;

            return secondsSinceYear2000;
        }
    }
}
