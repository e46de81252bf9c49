/*
 * Mirrors the Win32 SHFILEINFO layout, with inline character buffers of 260 and 80 for marshaling.
 */
using System;
using System.Runtime.InteropServices;

namespace trmanage
{
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    };
}
