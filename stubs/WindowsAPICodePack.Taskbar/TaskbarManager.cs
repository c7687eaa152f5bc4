// Stand-in for the Windows API Code Pack's taskbar progress (the Windows 7 taskbar is not here).
// It holds only the members the program calls; on any other system IsPlatformSupported is false,
// so the program's own guard skips the calls.
using System;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public enum TaskbarProgressBarState { NoProgress, Indeterminate, Normal }

    public class TaskbarManager
    {
        private static readonly TaskbarManager _instance = new TaskbarManager();

        public static TaskbarManager Instance { get { return _instance; } }

        public static bool IsPlatformSupported
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                return os.Platform == PlatformID.Win32NT && os.Version >= new Version(6, 1);
            }
        }

        // There is no taskbar button to update here.
        public void SetProgressState(TaskbarProgressBarState state)
        {
        }

        public void SetProgressValue(int currentValue, int maximumValue)
        {
        }
    }
}
