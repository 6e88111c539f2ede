/*
 * Lets managed code drive a Windows Script Host shortcut object: set its target, arguments, icon
 * and description, then call Save to write the .lnk file. [TypeIdentifier] makes this type match
 * equivalent interop types by GUID rather than by assembly.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// COM interop view of a Windows Script Host shortcut. The GUID, DispIds and member order must
    /// match the COM interface exactly, or calls bind to the wrong members; members the installer
    /// doesn't call are declared only to hold their vtable slots.
    /// </summary>
    [TypeIdentifier]
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [DefaultMember("FullName")]
    [ComImport]
    public interface IWshShortcut
    {
        /// <summary>
        /// DispId 0 is the default member. It holds the full path of the shortcut file and is
        /// read-only.
        /// </summary>
        [DispId(0)]
        string FullName
        {
            // InternalCall routes the call to the COM object, and BStr marshalling passes the
            // string as a BSTR.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1000)] string Arguments { get; set; }

        [DispId(1001)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1001)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1001)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1002)] string Hotkey { get; set; }

        [DispId(1003)]
        string IconLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1003)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1003)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1004)] string RelativePath { set; }

        [DispId(1005)]
        string TargetPath
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1005)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1005)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1006)] int WindowStyle { get; set; }

        [DispId(1007)] string WorkingDirectory { get; set; }

        /// <summary>
        /// Reads an existing shortcut file at PathLink into this object's properties.
        /// </summary>
        [DispId(2000)] void Load(string PathLink);

        /// <summary>
        /// Writes the shortcut to the path in FullName; property changes stay in memory until this
        /// is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2001)]
        void Save();
    }
}
