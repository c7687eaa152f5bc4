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

            /// <summary>
            /// The icon handle comes from the shell and is wrapped without copying. Icon.FromHandle
            /// does not take ownership of it.
            /// </summary>
            public static Icon GetLargeIcon(string file)
            {
                SHFILEINFO shinfo = new SHFILEINFO();
                //Use this to get the large Icon
                SHGetFileInfo(file, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), SHGFI_ICON);
                //The icon is returned in the hIcon member of the shinfo struct
                return System.Drawing.Icon.FromHandle(shinfo.hIcon);
            }

            public static Icon GetSmallIcon(string file)
            {
                SHFILEINFO shinfo = new SHFILEINFO();
                SHGetFileInfo(file, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo),
                    SHGFI_ICON | SHGFI_SMALLICON);
                return System.Drawing.Icon.FromHandle(shinfo.hIcon);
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
