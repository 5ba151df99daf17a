using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class CGC
    {
        /// <summary>
        /// Collects garbage and waits until the finalizers have run, so large buffers are given back now.
        /// </summary>
        public static void CollectWait()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
