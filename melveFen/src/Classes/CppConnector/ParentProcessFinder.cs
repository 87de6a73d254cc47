using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace melveFen.Classes.CppConnector
{
    internal static class ParentProcessFinder
    {
        /// <summary>
        /// Toolhelp flag that puts every process on the system into the snapshot.
        /// </summary>
        private const uint TH32CS_SNAPPROCESS = 2;

        /// <summary>
        /// Takes a snapshot of currently running processes.
        /// </summary>
        /// <param name="dwFlags">Process flags to include in processList.</param>
        /// <param name="th32ProcessID">Process ID of the process of the snapshot to take or 0 for current process.</param>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr CreateToolhelp32Snapshot(uint dwFlags, uint th32ProcessID);

        /// <summary>
        /// Retrieves information about the first process encountered in a system snapshot.
        /// </summary>
        /// <param name="hSnapshot">The snapshot returned by CreateToolhelp32Snapshot.</param>
        /// <param name="lppe">A PROCESSENTRY32 structure that receives process information.</param>
        [DllImport("kernel32.dll")]
        private static extern bool Process32First(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);

        /// <summary>
        /// Retrieves information about the next process encountered in a system snapshot.
        /// </summary>
        /// <param name="hSnapshot">The snapshot returned by CreateToolhelp32Snapshot.</param>
        /// <param name="lppe">A PROCESSENTRY32 structure that receives process information.</param>
        [DllImport("kernel32.dll")]
        private static extern bool Process32Next(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);

        /// <summary>
        /// Closes an open object handle.
        /// </summary>
        /// <param name="handle">A valid handle to an open object.</param>
        [DllImport("Kernel32")]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Get the parent of the given process.
        /// </summary>
        /// <param name="process">The process to get parent of.</param>
        /// <param name="parentProcess">The parent process.</param>
        internal static bool GetParent(this Process process, out Process? parentProcess)
        {
            var ppid = 0;
            var pid = process.Id;

            var hSnapshot = CreateToolhelp32Snapshot(TH32CS_SNAPPROCESS, 0);

            if (hSnapshot == IntPtr.Zero)
            {
                parentProcess = null;
                return false;
            }

            // dwSize must hold the structure size before Process32First is called, otherwise
            // enumeration fails.
            var pInfo = new PROCESSENTRY32 { dwSize = (uint)Marshal.SizeOf(typeof(PROCESSENTRY32)) };

            if (!Process32First(hSnapshot, ref pInfo))
            {
                parentProcess = null;
                CloseHandle(hSnapshot);
                return false;
            }

            // Stops at the first entry whose id matches. A parent id of 0 counts as not found, so
            // the scan then runs to the end.
            do
            {
                if (pid == pInfo.th32ProcessID)
                {
                    ppid = (int) pInfo.th32ParentProcessID;
                }
            } while (ppid == 0 && Process32Next(hSnapshot, ref pInfo) != false);

            // The snapshot handle is closed on every path once it was obtained.
            CloseHandle(hSnapshot);

            // Returns true whenever a parent id was found, even if that parent has exited and
            // parentProcess is null; callers must check both.
            if (ppid > 0)
            {
                try
                {
                    // GetProcessById throws ArgumentException when no process with that id is
                    // running any more.
                    parentProcess = Process.GetProcessById(ppid);
                }
                catch (ArgumentException)
                {
                    parentProcess = null;
                }

                return true;

            }  

            parentProcess = null;
            return false;
        }

        /// <summary>
        /// Describes an entry from a list of the processes residing in the system
        /// address space when a snapshot was taken.
        /// </summary>
        private struct PROCESSENTRY32
        {
            /// <summary>
            /// Field order and types must match the native layout for the marshalled call to fill
            /// the entry correctly.
            /// </summary>
            public uint dwSize;
            public uint cntUsage;
            public uint th32ProcessID;
            /// <summary>
            /// nint keeps this field pointer-sized in both 32- and 64-bit processes.
            /// </summary>
            public nint th32DefaultHeapID;
            public uint th32ModuleID;
            public uint cntThreads;
            public uint th32ParentProcessID;
            public int pcPriClassBase;
            public uint dwFlags;
            /// <summary>
            /// The executable name is marshalled from a fixed buffer of 260 characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szExeFile;
        }
    }
}
