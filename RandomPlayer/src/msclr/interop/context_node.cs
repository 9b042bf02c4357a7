using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    /// <summary>
    /// Node holding a native buffer that is freed on dispose.
    /// </summary>
    internal class NativeBuffer : context_node_base, IDisposable
    {
        /// <summary>
        /// Released through the C runtime free, so the pointer must come from that same runtime
        /// heap.
        /// </summary>
        private unsafe sbyte* _ptr;

        [DllImport("msvcrt.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe void FreeNative(void* ptr);

        private unsafe void ReleaseBuffer()
        {
            FreeNative((void*)_ptr);
        }

        /// <summary>
        /// Both branches release the buffer through free, so it is freed whether it comes from
        /// Dispose or the disposing == false path. The pointer is then cleared, so a second
        /// Dispose frees nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                FreeNative((void*)_ptr);
            }
            else
            {
                ReleaseBuffer();
            }
            _ptr = null;
        }

        /// <summary>
        /// Standard dispose pattern: release now and suppress any finalizer from a derived class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Node holding a wide string copied to the unmanaged heap.
    /// </summary>
    internal class UnmanagedString : context_node_base, IDisposable
    {
        private IntPtr _ip;

        /// <summary>
        /// Copies the string as null-terminated UTF-16 to the global heap and writes its address
        /// into the caller's slot. That pointer is valid only until this node is disposed.
        /// </summary>
        public unsafe UnmanagedString(char** _to_object, string _from_object)
        {
            // A null source string yields IntPtr.Zero, which ReleaseString then skips.
            _ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)_ip.ToPointer();
        }

        private void ReleaseString()
        {
            // Zero means nothing was allocated, including the null-string case, or that the
            // string was already released.
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
                _ip = IntPtr.Zero;
            }
        }

        /// <summary>
        /// The disposing flag is ignored; the string is released on every path.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            ReleaseString();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
