/*
 * Wraps the Windows data protection API with the local-machine flag, so a byte array encrypted
 * here can be decrypted by any user on the same computer but not elsewhere. Each call pins the
 * managed input array, passes it as a native blob, copies the native result into a new managed
 * array, and releases the pin and the buffers allocated by the API.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Lic.Core.System
{
    static class Crypt32
    {
        [DllImport("Crypt32.dll")]

        static extern Int32 CryptProtectData(
            ref DATA_BLOB dataIn,
            String secureKey,
            IntPtr entropy,
            IntPtr reserved,
            IntPtr prompts,
        uint        flags,
        out DATA_BLOB       dataOut
        );
        [DllImport("Crypt32.dll")]

        static extern Int32 CryptUnprotectData(
             ref DATA_BLOB  pDataIn,
            out IntPtr      DataDescr,
            IntPtr          pOptionalEntropy,
            IntPtr          pvReserved,
            IntPtr pPromptStruct,
            uint flags,
            out DATA_BLOB dataOut
            );
        [Flags]
        private enum CryptFlags : int
        {
            /// <summary>
            /// Selects machine-wide rather than per-user protection; Decrypt passes the same flag.
            /// </summary>
            CRYPTPROTECT_LOCAL_MACHINE = 0x4
        }
        /// <summary>Зашифрование данных для локального компьютера</summary>
        /// <param name="srcData">исходный массив данных</param>
        internal static byte[] Encrypt(byte[] srcData)
        {
            // Release actions are collected as they are acquired, so the finally block undoes only
            // what was actually allocated.
            var toFree = new List<Action>();
            try
            {
                // Pinning keeps the array from moving while native code reads it through the raw
                // pointer.
                var dataHandle = GCHandle.Alloc(srcData, GCHandleType.Pinned);
                toFree.Add(() => dataHandle.Free());
                DATA_BLOB DataIn = new DATA_BLOB
            {
                pData = dataHandle.AddrOfPinnedObject(),
                dataSize = srcData.Length
                
            };
 
            DATA_BLOB DataOut;
 
            if (CryptProtectData(ref DataIn,
                "Fabrikam",
    IntPtr.Zero,
    IntPtr.Zero,
    IntPtr.Zero,
                //System Local Machine
                (uint)CryptFlags.CRYPTPROTECT_LOCAL_MACHINE,
                out DataOut) == 0)
            {
                // A zero return means failure; the message appends the last Win32 error code.
                throw new InvalidOperationException("Не удалось закодировать. Код ошибки: " + Kernel32.GetLastError());
            }
            var res = Blob2Array(ref DataOut);
 
            // The output buffer is allocated by the API and must be released with LocalFree after
            // its bytes are copied.
            Kernel32.LocalFree(DataOut.pData);
 
            return res;
            }
            finally
            {
                if (toFree != null)
                    foreach (var act in toFree)
                        act();

            }
        }
        /// <summary>
        /// Copies dataSize bytes one at a time from native memory into a new managed array.
        /// </summary>
        static byte[] Blob2Array(ref DATA_BLOB blobOut)
        {
            byte[] res = new byte[blobOut.dataSize];
            for (int i = 0; i < blobOut.dataSize; i++)
                res[i] = Marshal.ReadByte(blobOut.pData, i);
            return res;
        }
        /// <summary>
        /// Field order matches the native blob, a 32-bit size followed by a data pointer.
        /// </summary>
        private struct DATA_BLOB
        {
            public int dataSize;
            public IntPtr pData;
        }


        internal static byte[] Decrypt(byte[] cryptData)
        {
            var toFree = new List<Action>();
            try
            {
                var gc = GCHandle.Alloc(cryptData, GCHandleType.Pinned);
                toFree.Add(() => gc.Free());

                var cryptDataBlob = new DATA_BLOB
                {
                    dataSize = cryptData.Length,
                    pData = gc.AddrOfPinnedObject()
                };
                DATA_BLOB decriptedData;
                IntPtr DescrString;
                if (CryptUnprotectData(ref cryptDataBlob, out DescrString, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, (uint)CryptFlags.CRYPTPROTECT_LOCAL_MACHINE, out decriptedData) == 0)
                {
                    throw new InvalidOperationException("Не удалось раскодировать. Код ошибки: " + Kernel32.GetLastError());
                }

                // The API may return a description string, which is freed only when a pointer was
                // actually returned.
                if (DescrString != IntPtr.Zero)
                    toFree.Add(() => Kernel32.LocalFree(DescrString));

                toFree.Add(() => Kernel32.LocalFree(decriptedData.pData));
                var res = Blob2Array(ref decriptedData);
                return res;
            }
            finally
            {
                foreach (var f in toFree)
                    f();
            }
        }
    }
}
