/*
 * Provides memory-clearing helpers for byte buffers and objects, and declares the Windows
 * LocalFree function. Both helpers return at once on null and swallow any exception, so calling
 * them never throws.
 */
using System;
using System.Linq;

using System.Runtime.InteropServices;

namespace JALTETRA.WAR.Helper
{
    public class PELNETOMemory
    {
        //Declaration from MSDN website
        //http://msdn.microsoft.com/en-us/library/windows/desktop/ms573380(v=vs.85).aspx 
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "LocalFree", SetLastError = true)]
        public static extern IntPtr LocalFree(IntPtr hMem);

        /// <summary>
        /// Overwrites each byte in place with zero and leaves the array's length unchanged.
        /// </summary>
        public static void ZeroOut(byte[] buffer)
        {
            if (buffer == null)
            {
                return;
            }

            try
            {
                for (int intIndex = 0; intIndex < buffer.Length; intIndex++)
                {
                    buffer[intIndex] = 0;
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Allocates a normal GCHandle for the object and frees it right away.
        /// </summary>
        public static void FreeUp(Object buffer)
        {
            if (buffer == null)
            {
                return;
            }

            try
            {
                GCHandle.Alloc(buffer).Free();
            }
            catch
            {
                //ignore
            }
        }
    }
}
