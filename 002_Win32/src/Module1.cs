/*
 * Keeps two exit-callback tables, one for the process and one for the app domain, storing their
 * start and end pointers encoded with EncodePointer. The _initatexit functions allocate 32
 * four-byte slots, and _atexit_helper appends one entry under the global lock, growing the buffer
 * with ReAllocHGlobal when it is full. Also resolves method tokens of this module to function
 * pointers.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Reflection;
using System.Security;
using System.Security.Permissions;

unsafe internal partial class Module1 {

    [FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;

    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SecurityCritical, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), SuppressUnmanagedCodeSecurity]
    public static extern void* DecodePointer(void* _Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SecurityCritical, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), SuppressUnmanagedCodeSecurity]
    public static extern void* EncodePointer(void* _Ptr);

    [SecurityCritical]
    internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
    {
        // Stays null unless an entry is stored; after the lock is released it decides between
        // returning 0 and returning -1.
        delegate*<void> registered = null;

        if (func == null)
        {
            return -1;
        }

        // If the runtime is not enabled, nothing is registered and the method returns -1.
        if (TryGlobalLock())
        {
            try
            {
                try
                {
                    // entry_end is the first free entry.
                    // entry_begin is the first entry.
                    delegate*<void>* __entry_begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
                    delegate*<void>* __entry_end = (delegate*<void>*)DecodePointer(*__ponexitend_e);

                    // Using __pexit_list_size to calc number of entries.
                    int old = (int)((byte*)__entry_end - (byte*)__entry_begin);
                    // Grows only when the table is full: with a size of 32, 31 used entries still
                    // fit, while 32 used entries trigger growth.
                    if ((*__pexit_list_size - 1) < ((uint)old >> 2))
                    {
                        try
                        {
                            // The buffer grows by min(size, 512) entries: size 32 gives 128 + 128
                            // = 256 bytes, which is 64 entries and matches 32 + 32; size 600 gives
                            // 2400 + 2048 = 4448 bytes, which is 1112 entries and matches 600 +
                            // 512.
                            uint newsize = *__pexit_list_size * 4;
                            uint chunk = newsize < 2048 ? newsize : 2048;
                            IntPtr buf1 = new IntPtr((int)(newsize + chunk));
                            IntPtr buf2 = new IntPtr((void*)__entry_begin);
                            IntPtr ptr3 = Marshal.ReAllocHGlobal(buf2, buf1);

                            // Advance __entry_end & __entry_begin.
                            __entry_end = (delegate*<void>*)((byte*)ptr3.ToPointer() + old);
                            __entry_begin = (delegate*<void>*)ptr3.ToPointer();
                            uint prev = *__pexit_list_size;
                            chunk = prev > 512 ? 512 : prev;
                            *__pexit_list_size = prev + chunk;
                        }
                        catch (OutOfMemoryException)
                        {
                            // fall back to the smallest possible growth
                            IntPtr buf1 = new IntPtr((int)(*__pexit_list_size * 4 + 16));
                            IntPtr buf2 = new IntPtr((void*)__entry_begin);
                            IntPtr ptr3 = Marshal.ReAllocHGlobal(buf2, buf1);

                            // Advance __entry_end & __entry_begin.
                            __entry_end = (delegate*<void>*)((byte*)ptr3.ToPointer() + old);
                            __entry_begin = (delegate*<void>*)ptr3.ToPointer();
                            *__pexit_list_size += 4;
                        }
                    }

                    //
                    // Store the new function into the Encoded list of onexit/atexit functions
                    //
                    *__entry_end = func;
                    // Advances end by one 4-byte entry, so end again points at the first free
                    // slot.
                    __entry_end = (delegate*<void>*)((byte*)__entry_end + 4);
                    registered = func;

                    *__ponexitbegin_e = (delegate*<void>*)EncodePointer(__entry_begin);
                    *__ponexitend_e = (delegate*<void>*)EncodePointer(__entry_end);
                }
                catch (OutOfMemoryException)
                {
                }
            }
            finally
            {
                // Release the lock
                TryGlobalUnlock();
            }

            if (registered != null)
            {
                return 0;
            }
        }

        return -1;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;

        if (TryEnableRuntime())
        {
            // Dynamically allocate initial process exit table.
            IntPtr buf = Marshal.AllocHGlobal(128);
            __onexitbegin = (delegate*<void>*)EncodePointer(buf.ToPointer());
            // Equal start and end pointers mean the table is empty.
            __onexitend = __onexitbegin;

            // Save current table size
            __exit_list_size = 32;
            result = 1;
        }

        return result;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        if (TryEnableRuntime())
        {
            // Dynamically allocate initial process exit table.
            IntPtr buffer = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(buffer.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }

        // Returns 1 even when the runtime could not be enabled, whereas _initatexit_m returns 0 in
        // that case.
        return 1;
    }

    [SecurityCritical, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void __ehvec_dtor(void* ptr, uint size, int count, delegate*<void*, void> destructor)
    {
        // Forwards to the overload that takes the count as a uint.
        __ehvec_dtor(ptr, size, (uint)count, destructor);
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    // invoke, mapping from MethodDef to FunctionPointer
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        global::System.IntPtr ptr;
        System.RuntimeMethodHandle _RTmeth;
        System.ModuleHandle _RTmod = GetThisModuleHandle();
        // The pointer's value is read as a method token of this module, and the entry point of the
        // resolved method is returned.
        _RTmeth = _RTmod.ResolveMethodHandle((int)methodToken);
        ptr = _RTmeth.GetFunctionPointer();
        return (delegate*<void*>)ptr.ToPointer();
    }
}
