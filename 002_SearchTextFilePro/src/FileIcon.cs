namespace SearchTextFilePro
{
    using System;
    using System.Runtime.InteropServices;
    using System.Drawing;

    public static partial class UIHelpers
    {
        public static class FileIcon
        {
            #region Fields (3) 

            /// <summary>
            /// Flag values passed to SHGetFileInfo. With SMALLICON absent, the large icon is
            /// returned.
            /// </summary>
            private const uint SHGFI_ICON = 0x000000100;     // get icon
            private const uint SHGFI_LARGEICON = 0x000000000;    // get large icon
            private const uint SHGFI_SMALLICON = 0x000000001;    // get small icon

            #endregion Fields 

            #region Methods (2) 
            [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
            private static extern IntPtr SHGetFileInfo(
                string pszPath,
                uint dwFileAttributes,
                ref SHFILEINFO psfi,
                uint cbSizeFileInfo,
                uint uFlags);

            [DllImport("user32.dll")]
            private static extern bool DestroyIcon(IntPtr hIcon);

            /// <summary>
            /// The icon handle comes from the shell. Icon.FromHandle does not take ownership of it,
            /// so a copy is returned and the shell's handle destroyed; null when the shell gives
            /// no icon.
            /// </summary>
            public static Icon GetLargeIcon(string file)
            {
                SHFILEINFO shinfo = new SHFILEINFO();
                //Use this to get the large Icon
                if (SHGetFileInfo(file, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), SHGFI_ICON) == IntPtr.Zero)
                    return null;
                //The icon is returned in the hIcon member of the shinfo struct
                Icon icon = (Icon)System.Drawing.Icon.FromHandle(shinfo.hIcon).Clone();
                DestroyIcon(shinfo.hIcon);
                return icon;
            }

            public static Icon GetSmallIcon(string file)
            {
                SHFILEINFO shinfo = new SHFILEINFO();
                if (SHGetFileInfo(file, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo),
                    SHGFI_ICON | SHGFI_SMALLICON) == IntPtr.Zero)
                    return null;
                Icon icon = (Icon)System.Drawing.Icon.FromHandle(shinfo.hIcon).Clone();
                DestroyIcon(shinfo.hIcon);
                return icon;
            }


            #endregion Methods 

            #region Structures (1) 
            /// <summary>
            /// Layout must match the native SHFILEINFO exactly. Changing field order or string
            /// sizes breaks the marshalled size and the data written back.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            private struct SHFILEINFO
            {
                public IntPtr hIcon; // out: icon handle 

                public IntPtr iIcon; // out: icon index 

                // out: SFGAO_ flags 
                public uint dwAttributes;

                // out: display name (or path) 
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] // MAX_PATH 
                public string szDisplayName;
                // out: type name 
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
                public string szTypeName;
            }; 
            #endregion Structures 
        }
    }
}
