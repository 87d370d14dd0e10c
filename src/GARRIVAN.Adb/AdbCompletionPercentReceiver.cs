/*
 * Converts ADB push and install progress events into coarse "N%" strings, forwarding each multiple
 * of ten at most once per instance, and only while the percentage keeps rising.
 */
using System;
using AdvancedSharpAdbClient.Models;

namespace GARRIVAN.Adb
{
    public class AdbCompletionPercentReceiver : IProgress<SyncProgressChangedEventArgs>, IProgress<InstallProgressEventArgs>
    {
        private readonly IProgress<string> progress;
        private int lastReportedPercent;

        public AdbCompletionPercentReceiver(IProgress<string> progress)
        {
            this.progress = progress;
        }

        public void Report(SyncProgressChangedEventArgs value)
        {
            Report((int)(value.ProgressPercentage));
        }

        public void Report(InstallProgressEventArgs value)
        {
            Report((int)(value.UploadProgress));
        }

        private void Report(int percent)
        {
            // Rounds down to a multiple of ten. For example, 37 gives 30, and a later 39 also
            // gives 30, so it is skipped. Because the last reported value starts at 0, progress
            // from 0 to 9% is never reported.
            int percentThreshold = (percent / 10) * 10;
            if (percentThreshold > lastReportedPercent)
            {
                lastReportedPercent = percentThreshold;
                progress?.Report($"{percentThreshold}%");
            }
        }
    }
}
