/*
 * Reports how many processes named "Finanzplaner Software" run on the machine, and whether the
 * current session is a Remote Desktop session. The RDP check reads the SESSIONNAME environment
 * variable once and caches the answer in _isRDP for later calls. The struct, the enum and the
 * wtsapi32 declarations mirror the Windows Terminal Services session API.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;

namespace Finanzplaner.Allgemein
{
    public sealed class TerminalSession
    {
        #region private declarations
        /// <summary>
        /// Fields are laid out in declaration order for marshalling a session entry; the station
        /// name arrives as an ANSI string pointer.
        /// </summary>
        private struct QKB
        {
            public int SessionID;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pWinStationName;
            public WTS_CONNECTSTATE_CLASS State;
        }

        // obtained with help from http://www.pinvoke.net
        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern Int32 WTSEnumerateSessions(
                IntPtr hServer,
        [MarshalAs(UnmanagedType.U4)] Int32 Reserved,
        [MarshalAs(UnmanagedType.U4)] Int32 Version,
            ref IntPtr ppSessionInfo,
        [MarshalAs(UnmanagedType.U4)] ref Int32 pCount);

        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSEnumerateProcesses(
            IntPtr hServer,
            int Reserved,
            int Version,
            ref IntPtr ppProcessInfo,
            ref int pCount);

        [DllImport("wtsapi32.dll")]
        private static extern void WTSFreeMemory(IntPtr pMemory);


        #endregion

        /// <summary>
        /// Null until the first IsSessionRunning call; after that it holds the cached answer.
        /// </summary>
        static bool? _isRDP;
        /// <summary>
        /// Member order fixes the values 0 to 9, which must match the native state codes.
        /// </summary>
        public enum WTS_CONNECTSTATE_CLASS
        {
            WTSActive,
            WTSConnected,
            WTSConnectQuery,
            WTSShadow,
            WTSDisconnected,
            WTSIdle,
            WTSListen,
            WTSReset,
            WTSDown,
            WTSInit
        }

        public TerminalSession()
        {
        }

        public static int GetCurrentFinanzplanerSessions()
        {
            var fpversion = Registrierung.FPVersionStatic;
            // GetProcessesByName covers every session on the local machine, so the count includes
            // other users' instances.
            Process[] thisapp = Process.GetProcessesByName("Finanzplaner Software");
            int num = 0;
            for (int i = 0; i < thisapp.Length; i++)
            {
                var p = thisapp[i];
                num++;
            }

            return num;
        }

        public static bool IsSessionRunning()
        {
            if (!_isRDP.HasValue)
            {
                try
                {
                    var sessionName = Environment.GetEnvironmentVariable("SESSIONNAME");

                    // if this is missing, then we have a console session which is what we want
                    // anything else means a remote desktop or other type, which we don't want
                    if (string.IsNullOrEmpty(sessionName))
                    {
                        _isRDP = false;
                    }
                    else
                    {
                        // A value such as "RDP-Tcp#0" yields true; "Console" or any other name
                        // yields false.
                        _isRDP = sessionName.StartsWith("RDP-");
                    }
                }
                catch
                {
                    _isRDP = false;
                }
                return _isRDP.Value;
            }
            else
            {
                return _isRDP.Value;
            }
        }
    }
}
