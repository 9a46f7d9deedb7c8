using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VerificadorEmails
{
    public class IconExtractor
    {
        #region P/Invoke
        /// <summary>
        /// The layout must match the native structure; 260 is the Windows MAX_PATH length.
        /// </summary>
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };
        [DllImport("shell32.dll")]
        private static extern IntPtr SHGetFileInfo(string pszPath,
                                    uint dwFileAttributes,
                                    ref SHFILEINFO psfi,
                                    uint cbSizeFileInfo,
                                    uint uFlags);
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);
        private const uint SHGFI_ICON = 0x100;
        private const uint SHGFI_LARGEICON = 0x0;    // 'Large icon
        private const uint SHGFI_SMALLICON = 0x1;    // 'Small icon
        #endregion

        public IconExtractor()
        {

        }
        /// <summary>
        /// The icon comes from hIcon in the filled structure, not from the call's return value;
        /// a zero return value means there is none, and null is returned. The returned icon is a
        /// copy, so the shell's handle is destroyed.
        /// </summary>
        public Icon Extract(string File, IconSize Size)
        {
            IntPtr hImg;
            SHFILEINFO shinfo = new SHFILEINFO();
            // SHGFI_LARGEICON is zero, so a large icon needs only SHGFI_ICON.
            if (Size == IconSize.Large)
            {
                hImg = SHGetFileInfo(File, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), SHGFI_ICON);
            }
            else
            {
                hImg = SHGetFileInfo(File, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), SHGFI_ICON | SHGFI_SMALLICON);
            }
            if (hImg == IntPtr.Zero)
                return null;
            Icon icone = (Icon)Icon.FromHandle(shinfo.hIcon).Clone();
            DestroyIcon(shinfo.hIcon);
            return icone;
        }
        /// <summary>
        /// Without a size argument the small icon is returned.
        /// </summary>
        public Icon Extract(string File)
        {
            return this.Extract(File, IconSize.Small);
        }
    }
}
