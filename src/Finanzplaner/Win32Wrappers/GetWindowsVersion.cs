/*
 * Reads the Windows major version through a P/Invoke call into ntdll. GetWindowsMajorVersion fills
 * a sequential struct whose size field is set first, then returns its major number, or -1 when the
 * call reports failure.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace Finanzplaner.Win32Wrappers
{
    public class GetWindowsVersion
    {
        /// <summary>
        /// RtlGetVersion reports the real OS version, unaffected by the compatibility manifest that
        /// shapes GetVersionEx results.
        /// </summary>
        [DllImport("ntdll.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        [SecurityCritical]
        internal static extern int RtlGetVersion(ref RTL_OSVERSIONINFOEX lpVersionInformation);

        public static int GetWindowsMajorVersion()
        {
            // The size field must hold the marshaled struct size before the call, so the native
            // side knows which layout it was given.
            RTL_OSVERSIONINFOEX osvi = new RTL_OSVERSIONINFOEX
            {
                dwOSVersionInfoSize = Marshal.SizeOf(typeof(RTL_OSVERSIONINFOEX))
            };
            // A non-zero NTSTATUS means failure; -1 is then returned instead of a version.
            if (RtlGetVersion(ref osvi) != 0)
                return -1;
            // Minor and build numbers are filled by the call too but are dropped here.
            return osvi.dwMajorVersion;
        }

        #region RtlGetVersion

        /// <summary>
        /// Field order and types must match the native layout, because Marshal.SizeOf of this
        /// struct supplies dwOSVersionInfoSize. szCSDVersion is marshaled inline as 128 Unicode
        /// characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct RTL_OSVERSIONINFOEX
        {
            internal int dwOSVersionInfoSize;
            internal int dwMajorVersion;
            internal int dwMinorVersion;
            internal int dwBuildNumber;
            internal int dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            internal string szCSDVersion;
            internal ushort wServicePackMajor;
            internal ushort wServicePackMinor;
            internal short wSuiteMask;
            internal byte wProductType;
            internal byte wReserved;
        }
        #endregion
    }
}
