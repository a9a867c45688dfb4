/*
 * Drives the loading and unloading of the C++ module. InitializationStep counts the module as
 * loaded and runs cdecl_moduleInit. On failure it undoes that count through ModuleUnloadHelper and
 * throws a ModuleLoadException carrying the message last stored in the LanguageSupport block's
 * GCHandle. Unloading goes through __modunloadEventHandler or ModuleUnloadHelper: each decrements
 * the shared unload counter, runs the exit callbacks, and unpins delegates once the counter
 * reaches zero. A lock object with a recursion count gates the global lock, so TryEnableRuntime
 * and ReleaseRuntime calls must be paired.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;

unsafe internal partial class Module1 {

    /// <summary>
    /// FixedAddressValueType keeps each of these static fields at one address for its lifetime, so
    /// refs passed to Interlocked calls stay valid.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress __Internal_LoaderLock___Repeated_Unload_Warnings;
    [FixedAddressValueType]
    internal static int __c_Exit_Status;
    [FixedAddressValueType]
    internal static Progress __Internal_NativeThreadStartup;
    [FixedAddressValueType]
    internal static int __c_Exit_IsTerminating;
    [FixedAddressValueType]
    internal static Progress __c_Exit_Runtime_Usage;
    [FixedAddressValueType]
    internal static bool __initInDefaultDomain;
    [FixedAddressValueType]
    internal static Progress __c_Exit_ResultOfDllMain;
    /// <summary>
    /// Holds a raw pointer that ReadThreadLocalStaticVariableOfManagedType turns back into a
    /// GCHandle; null means nothing is stored.
    /// </summary>
    [FixedAddressValueType]
    internal static void* StaticVariableThreadLocalStaticVariableOfManagedType;
    /// <summary>
    /// Counts nested TryEnableRuntime calls; DeincrementRecursionCount frees the lock object when
    /// the count falls to zero.
    /// </summary>
    [FixedAddressValueType]
    internal static int __RecursionCount;

    /// <summary>
    /// Keeps both the original load failure and the exception thrown while cleaning up after it, so
    /// neither is lost.
    /// </summary>
    internal static void ThrowPrimaryExceptionHelper(Exception innerException, Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    internal static void AddModuleUnloadEventHandler(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical]
    internal static Guid GetGuidFromGUIDPtr(_GUID* guid)
    {
        byte* data = (byte*)guid;
        // Follows the native GUID layout: a 4-byte field at offset 0, 2-byte fields at offsets 4
        // and 6, then eight single bytes at offsets 8 through 15, all read in machine byte order.
        Guid guidvalue = new System.Guid(*(uint*)data, *(ushort*)(data + 4), *(ushort*)(data + 6), data[8], data[9], data[10], data[11], data[12], data[13], data[14], data[15]);
        return guidvalue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()    { return __scrt_native_dllmain_reason > 1 ? true : false; }

    [SecuritySafeCritical]
    internal static unsafe int NotifyCRTIsTerminating(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool WasLoadedFromFullyTrustedCode()  { return HasRegisteredUnloadEvents() && !__isCPPModuleHasInjectedCTRMarkup || HasPerformedDllMainInitialization() && !__isSafeForManagedCode && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_native_startup_state_uninitialized ? true : false; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool WasLoadedFromPartialTrustedCode()   { return IsInDllMainLoaderLockAssemblyLoad; }

    internal static void Reset__C_ExitHelperStates_IsTerminating()  { __c_Exit_IsTerminating = 0; }

    internal static void Reset__C_Exit_Status()  { __c_Exit_Status = 0; }

    internal static void ResetInitInDefaultDomain()  {  __initInDefaultDomain = false; }

    internal static void Reset__C_Exit_ResultOfDllMain()  { __c_Exit_ResultOfDllMain = Progress.Initial; }

    internal static void Reset__C_Exit_Runtime_Usage()  { __c_Exit_Runtime_Usage = Progress.Initial; }

    internal static void Reset__Internal_LoaderLock___Repeated_Unload_Warnings()  { __Internal_LoaderLock___Repeated_Unload_Warnings = Progress.Initial; }

    internal static void Reset__Internal_NativeThreadStartup()  { __Internal_NativeThreadStartup = Progress.Initial; }

    [SecuritySafeCritical]
    internal static void InitializeDefaultAppDomain(LanguageSupport* languageSupport)
    {
        // The message is stored before the call, so a failure during it is reported with text
        // naming this step.
        SetLanguageSupportErrorMessage((sj*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        cdecl_initInDefaultDomain();
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static void RegisterForUnloadEvents(LanguageSupport* languageSupport)
    {
        SetLanguageSupportErrorMessage((sj*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        // Hooks __modunloadEventHandler into ModuleUninitializer so that unloading runs the exit
        // callbacks.
        AddModuleUnloadEventHandler(new EventHandler(__modunloadEventHandler));
    }

    [SecurityCritical]
    internal static void __internalDoExit()
    {
        _app_exit_callback();
    }

    [SecurityCritical]
    internal static int __cexitHelper(void* cookie)
    {
        _exit_callback();
        __isCPPModuleHasInjectedCTRMarkup = false;
        // Only when the native termination flag is set does this run _cexit and return the native
        // startup state to uninitialized; the flag is then cleared so a repeat call skips _cexit.
        if (__isCPPModuleCalled_Scrt_Term_NativeDllMain)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_native_startup_state_uninitialized;
            __isCPPModuleCalled_Scrt_Term_NativeDllMain = false;
        }

        __isSafeForManagedCode = false;
        return 0;
    }

    [SecurityCritical, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), PrePrepareMethod]
    internal static void __modunloadEventHandler(object sender, EventArgs e)
    {
        // Acts only while terminating, and at most once: the first caller swaps __c_Exit_Status
        // from 0 to 1, and later callers see 1 and do nothing until Reset__C_Exit_Status clears
        // it.
        if (__c_Exit_IsTerminating != 0
                && Interlocked.Exchange(ref __c_Exit_Status, 1) == 0)
        {
            // Each loaded instance holds one count; only the call that brings the counter to zero
            // unpins delegates, and it does so after the exit callbacks have run.
            bool isLast = Interlocked.Decrement(ref __Internal_LoaderLock___unloadCounter) == 0;
            __internalDoExit();

            if (isLast)
            {
                UnpinExplicitlyManagedDelegates();
            }
        }
    }

    [SecurityCritical, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), DebuggerStepThrough]
    internal static void ModuleUnloadHelper(LanguageSupport* languageSupport, Exception innerException)
    {
        try
        {
            // Undoes the increment made in InitializationStep after a failed load; any exception
            // raised during this cleanup is rethrown wrapped together with the original failure.
            bool lastOverallClear = Interlocked.Decrement(ref __Internal_LoaderLock___unloadCounter) == 0;
            __internalDoExit();

            if (lastOverallClear)
            {
                UnpinExplicitlyManagedDelegates();
            }
        }
        catch (Exception ex)
        {
            ThrowPrimaryExceptionHelper(innerException, ex);
        }
        catch
        {
            ThrowPrimaryExceptionHelper(innerException, null);
        }
    }

    [SecurityCritical]
    internal static LanguageSupport* InitializeLanguageSupport(LanguageSupport* languageSupport)
    {
        // Must be called before any Set or Get of the error message, because those calls read the
        // handle that this call stores in the block; ReleasePendingException frees it.
        CreateErrorMessageHandle((sj*)languageSupport);
        return languageSupport;
    }

    [SecurityCritical]
    internal static void ReleasePendingException(LanguageSupport* languageSupport)
    {
        FreeErrorMessageHandle((sj*)languageSupport);
    }

    [SecurityCritical, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), DebuggerStepThrough]
    internal static void InitializationStep(LanguageSupport* languageSupport)
    {
        bool wasIncremented = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetLanguageSupportErrorMessage((sj*)languageSupport, "The C++ module failed to load.\n");

            RuntimeHelpers.PrepareConstrainedRegions();
            // The increment and the flag are set inside a finally block so that they cannot be
            // separated by an interruption; the catch clauses rely on wasIncremented to decide
            // whether to undo the count.
            try { }
            finally
            {
                Interlocked.Increment(ref __Internal_LoaderLock___unloadCounter);
                wasIncremented = true;
            }
            cdecl_moduleInit(languageSupport);
        }
        catch (Exception ex)
        {
            if (wasIncremented)
            {
                ModuleUnloadHelper(languageSupport, ex);
            }
            // Reports the message most recently stored, which is "The C++ module failed to
            // load.\n" unless a later step replaced it.
            ThrowModuleLoadException(GetLanguageSupportErrorMessage((sj*)languageSupport), ex);
        }
        catch
        {
            if (wasIncremented)
            {
                ModuleUnloadHelper(languageSupport, null);
            }
            ThrowModuleLoadException(GetLanguageSupportErrorMessage((sj*)languageSupport), null);
        }
    }

    [SecuritySafeCritical]
    internal static string GetLanguageSupportErrorMessage(sj* errorMessageHandle)
    {
        // The block's first 32 bits hold the handle value written by CreateErrorMessageHandle,
        // which is turned back into a GCHandle to reach the string.
        IntPtr value = new IntPtr(*(int*)errorMessageHandle);
        GCHandle handle = (GCHandle)value;
        object obj = handle.Target;
        return (string)obj;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static sj* SetLanguageSupportErrorMessage(sj* errorMessageHandle, string errorMessage)
    {
        IntPtr value = new IntPtr(*(int*)errorMessageHandle);
        GCHandle handle = (GCHandle)value;
        handle.Target = errorMessage;
        return errorMessageHandle;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static void FreeErrorMessageHandle(sj* errorMessageHandle)
    {
        IntPtr value = new IntPtr(*(int*)errorMessageHandle);
        GCHandle handle = (GCHandle)value;
        // After freeing the handle, the stored value is zeroed so the block no longer names the
        // freed handle.
        handle.Free();
        *(int*)errorMessageHandle = 0;
    }

    [SecuritySafeCritical, DebuggerStepThrough]
    internal static sj* CreateErrorMessageHandle(sj* errorMessageHandle)
    {
        // Allocates a handle with no target; SetLanguageSupportErrorMessage fills in the string
        // later.
        IntPtr local = (IntPtr)GCHandle.Alloc(null);
        *(int*)errorMessageHandle = (int)local.ToPointer();
        return errorMessageHandle;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static ValueType ReadThreadLocalStaticVariableOfManagedType()
    {
        if (StaticVariableThreadLocalStaticVariableOfManagedType != null)
        {
            IntPtr value = new IntPtr(StaticVariableThreadLocalStaticVariableOfManagedType);
            // Returns the boxed GCHandle itself, not the object it refers to; if the pointer is
            // null the method returns null.
            return (ValueType)GCHandle.FromIntPtr(value);
        }

        return null;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static void WriteThreadLocalStaticVariableOfManagedType(object value)
    {
        StaticVariableThreadLocalStaticVariableOfManagedType = (void*)0;
        SetThreadLocalStaticVariableFromObject(value);
    }

    [DebuggerStepThrough, SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsRuntimeEnabled()
    {
        // The runtime counts as enabled exactly when a lock object exists.
        return (GetThreadLocalLockObject() != null);
    }

    // Add 1 to the recursion count
    [SecurityCritical, DebuggerStepThrough]
    internal static void IncrementRecursionCount()
    {
        // On the first call no lock object exists yet, so one is created and the count is reset to
        // 0 before being raised to 1; two nested calls leave the count at 2.
        if (!IsRuntimeEnabled())
        {
            WriteThreadLocalStaticVariableOfManagedType(new object());
            __RecursionCount = 0;
        }

        __RecursionCount = __RecursionCount + 1;
    }

    // Subtract 1 from the current count and release the lock object when the count is zero
    [SecurityCritical, DebuggerStepThrough]
    internal static void DeincrementRecursionCount()
    {
        // Calls must pair with IncrementRecursionCount; for example, after two enables, the second
        // release brings the count to 0 and frees the lock object.
        __RecursionCount = __RecursionCount - 1;

        if (__RecursionCount == 0)
        {
            FreeThreadLocalLockObject();
        }
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static void EnterGlobalLock()
    {
        // Enter and Exit must be called on the same thread with the same lock object, or
        // Monitor.Exit throws.
        Monitor.Enter(GetThreadLocalLockObject());
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static void ExitGlobalLock()
    {
        Monitor.Exit(GetThreadLocalLockObject());
    }

    // Takes the global lock if the runtime is enabled.
    [SecurityCritical, DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryGlobalLock()
    {
        bool result = false;
        // If the runtime is not enabled, no lock is taken and false is returned; callers use that
        // result to decide whether to do the locked work.
        if (IsRuntimeEnabled())
        {
            EnterGlobalLock();
            result = true;
        }
        return result;
    }

    // Releases the lock previously acquired by a successful call to TryGlobalLock
    [SecurityCritical, DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryGlobalUnlock()
    {
        bool result = false;
        if (IsRuntimeEnabled())
        {
            ExitGlobalLock();
            result = true;
        }

        return result;
    }

    [SecurityCritical, DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnableRuntime()
    {
        IncrementRecursionCount();
        // Returns whether a lock object exists after the count is raised.
        return IsRuntimeEnabled();
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static void ReleaseRuntime()
    {
        DeincrementRecursionCount();
    }
}
