/*
 * Runtime support for a module that mixes managed and native code. It keeps the load and unload
 * state, declares imports from KERNEL32, RPCRT4, MSVCP140, VCRUNTIME140 and msvcrt, and provides
 * small pointer helpers for container, string, hash-list and facet code. On first use, the static
 * constructor creates a GCHandle that holds an error message. LoadLanguageSupport then counts the
 * domain, sets up the per-domain exit list, starts the default domain (process exit list plus
 * facet cleanup) and arms OnModuleUnload; any failure undoes the count and rethrows with the
 * message of the step that failed. Both exit lists are HGlobal blocks of encoded function
 * pointers, guarded by a Monitor on a lock object whose lifetime InitDepth counts. Helpers read
 * and write pointer slots as raw 8-byte values, so every layout here assumes 64-bit pointers.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using std;
using msclr.interop.details;

internal partial class Module1
{
	/// <summary>
	/// Set to 1 by the Interlocked.Exchange in OnModuleUnload, so the unload work runs at most once
	/// until ResetUnloadFlag clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static int UnloadHandled;
	/// <summary>
	/// Progress marker that ResetStartupProgress puts back to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress StartupProgress;
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ShutdownProgress;
	/// <summary>
	/// RunLoadSteps sets this to 1 just before registering OnModuleUnload. While it is 0,
	/// OnModuleUnload ignores the event, so an unload before registration finished does nothing.
	/// </summary>
	[FixedAddressValueType]
	internal static int UnloadRegistrations;
	/// <summary>
	/// Cleared by ResetInitFlag.
	/// </summary>
	[FixedAddressValueType]
	internal static bool InitializationFailed;
	/// <summary>
	/// Progress marker that ResetThreadProgress puts back to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ThreadProgress;
	/// <summary>
	/// Progress marker that ResetLoaderProgress puts back to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress LoaderProgress;
	/// <summary>
	/// Encoded pointer one past the last entry of the per-domain exit list; equals the encoded
	/// begin while the list is empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void** __onexitend_app_domain;
	/// <summary>
	/// Raw GCHandle value for the module lock object, stored as a pointer; null means no lock
	/// exists, and every lock helper checks this first.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* ValueHandle;
	/// <summary>
	/// Number of exit lists set up and not yet run. IncrementInitDepth raises it, and
	/// DecrementInitDepth frees the lock once it drops back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int InitDepth;
	/// <summary>
	/// Capacity of the per-domain exit list in 8-byte entries: 32 for the initial 256-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;
	/// <summary>
	/// Encoded start of the per-domain exit list. It is null before _initatexit_app_domain runs and
	/// again after RunExitList has run the list, which makes a second run a no-op.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void** __onexitbegin_app_domain;
	/// <summary>
	/// Set once the process exit list exists; RunExitCallbacks clears it, so IsStartupPending
	/// reports pending again after shutdown.
	/// </summary>
	[FixedAddressValueType]
	internal static bool PerProcessInitialized;
	/// <summary>
	/// Cleared by RunExitCallbacks; IsStartupPending reads it only when HasNativeInitializers
	/// returns true.
	/// </summary>
	[FixedAddressValueType]
	internal static bool NativeInitialized;
	/// <summary>
	/// When true, RunExitCallbacks also calls _cexit and resets the native startup state, then
	/// clears this flag.
	/// </summary>
	[FixedAddressValueType]
	internal static bool NativeStartedHere;
	/// <summary>
	/// True between InitializeDefaultDomain and UninitializeDefaultDomain; IsStartupComplete
	/// returns exactly this value.
	/// </summary>
	[FixedAddressValueType]
	internal static bool DefaultDomainEntered;
	/// <summary>
	/// Count of loads in progress or completed. LoadLanguageSupport increments it, and
	/// OnModuleUnload or HandleUnloadFailure decrements it; the call that brings it to 0 runs the
	/// process-wide shutdown.
	/// </summary>
	[FixedAddressValueType]
	internal static int LoadedDomainCount;
	/// <summary>
	/// Head of a singly linked list of 16-byte nodes (next at 0, facet at 8) that
	/// CleanupFacetRegistry drains at process exit.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe _Fac_node* FacetRegistry;
	/// <summary>
	/// Encoded start of the process exit list; null until _initatexit_m allocates it and again
	/// after RunExitList runs it.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void** __onexitbegin_m;
	/// <summary>
	/// Encoded pointer one past the last process exit entry; _atexit_m advances it by one slot per
	/// registration.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void** __onexitend_m;
	/// <summary>
	/// Capacity of the process exit list in 8-byte entries. It starts at 32 and _atexit_m doubles
	/// it each time the list fills.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size;
	/// <summary>
	/// Reset to uninitialized by RunExitCallbacks when this module started native code.
	/// IsStartupPending checks it only alongside HasNativeInitializers.
	/// </summary>
	[FixedAddressValueType]
	internal static __scrt_native_startup_state __scrt_current_native_startup_state;
	/// <summary>
	/// Above 1 while no DLL entry call is in progress.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

	/// <summary>
	/// Stands for the module constructor: the first use of the module loads it.
	/// </summary>
	[SecuritySafeCritical]
	static unsafe Module1()
	{
		// Its first 8 bytes hold a GCHandle; every helper below reaches that handle by casting
		// this pointer to HandleHolder.
		CrtImplementationDetails.LanguageSupport languageSupport;
		// Must run before LoadLanguageSupport, because SetErrorMessage and ReadErrorMessage
		// dereference the handle this call allocates.
		CreateHandleHolder(&languageSupport);
		try
		{
			// Any failure here leaves as a ModuleLoadException whose text is the message the
			// failing step set.
			LoadLanguageSupport(&languageSupport);
		}
		finally
		{
			// Runs even when loading throws. The error text has already been copied into the
			// thrown exception, so freeing the handle loses nothing.
			DisposeHandleHolder(&languageSupport);
		}
	}

	/// <summary>
	/// The exit lists keep their begin, end and entries encoded with EncodePointer; every read goes
	/// through DecodePointer before use.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[ReliabilityContractAttribute(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContractAttribute(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	// Function Headers

	[DllImport("KERNEL32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	/// <summary>
	/// Used by DestroyExceptionPtr to release the exception held by an exception_ptr.
	/// </summary>
	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

	/// <summary>
	/// Bound to msvcrt free. Callers pass the block size they computed as the second argument, such
	/// as 24 for a list node or 16 for a facet node.
	/// </summary>
	[DllImport("msvcrt", EntryPoint = "free")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, ulong p1);

	/// <summary>
	/// Also bound to free, taking only the pointer.
	/// </summary>
	[DllImport("msvcrt", EntryPoint = "free")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteArray(void* p0);

	/// <summary>
	/// Copies the exception data from the first argument into the second; paired with
	/// __std_exception_destroy.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

	/// <summary>
	/// Takes the storage of the RPC client's critical-section wrapper directly, as
	/// InitCriticalSectionWrapper shows.
	/// </summary>
	[DllImport("KERNEL32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport("KERNEL32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

	/// <summary>
	/// AcquireCriticalToken calls this only after recording the section in the token, so the
	/// matching leave always has the section at hand.
	/// </summary>
	[DllImport("KERNEL32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeNativeMemory(void* p0, ulong p1);

	[DllImport("VCRUNTIME140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

	/// <summary>
	/// RPCRT4 NDR client routines for starting a call, getting and converting the buffer, sending
	/// and receiving, unmarshalling a complex struct, and freeing the buffer. They take the stub
	/// message by pointer.
	/// </summary>
	[DllImport("RPCRT4.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void NdrClientInitializeNew(_RPC_MESSAGE* p0, _MIDL_STUB_MESSAGE* p1, _MIDL_STUB_DESC* p2, uint p3);

	[DllImport("RPCRT4.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte* NdrComplexStructUnmarshall(_MIDL_STUB_MESSAGE* p0, byte** p1, byte* p2, byte p3);

	/// <summary>
	/// The correlation routines work as a group: initialize before unmarshalling, pass, then free.
	/// </summary>
	[DllImport("RPCRT4.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void NdrCorrelationInitialize(_MIDL_STUB_MESSAGE* p0, void* p1, uint p2, uint p3);

	[DllImport("RPCRT4.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void NdrCorrelationFree(_MIDL_STUB_MESSAGE* p0);

	[DllImport("RPCRT4.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte* NdrGetBuffer(_MIDL_STUB_MESSAGE* p0, uint p1, void* p2);

	[DllImport("RPCRT4.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void NdrConvert(_MIDL_STUB_MESSAGE* p0, byte* p1);

	[DllImport("RPCRT4.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte* NdrSendReceive(_MIDL_STUB_MESSAGE* p0, byte* p1);

	[DllImport("RPCRT4.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void NdrCorrelationPass(_MIDL_STUB_MESSAGE* p0);

	[DllImport("RPCRT4.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void NdrFreeBuffer(_MIDL_STUB_MESSAGE* p0);

	/// <summary>
	/// MSVCP140 imports bound by their short names; the argument and return types given here are
	/// all the binding checks.
	/// </summary>
	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong bsr(locale.id* p0);

	/// <summary>
	/// The char return is marshalled as an unsigned 2-byte value so it matches a native 16-bit
	/// character.
	/// </summary>
	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U2)]
	internal static extern unsafe char bss(ed* p0, sbyte p1);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong bst(locale.facet** p0, locale* p1);

	/// <summary>
	/// The bool return is marshalled as a single byte to match a native bool rather than a 4-byte
	/// BOOL.
	/// </summary>
	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool bsu(ios_base* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int bsv(ios_base* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long bsw(ios_base* p0);

	/// <summary>
	/// Overload of the bsw import above with an extra long argument; both share one entry-point
	/// name.
	/// </summary>
	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long bsw(ios_base* p0, long p1);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe locale* bsx(ios_base* p0, locale* p1);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void bsy(ex* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ey* bsz(ey* p0, int p1);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void bta(fa* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void btb(fb* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void btc(fd* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe fe* btd(fe* p0, void* p1);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe fe* btd(fe* p0, int p1);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void bte(fg* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void btf(fh* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ex* btg(ex* p0, fa* p1, int p2);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* bth(fa* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void bti(fa* p0, char* p1, char* p2, char* p3);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* btj(fa* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void btk(fa* p0, char* p1, char* p2, char* p3);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void btl(fa* p0, int p1);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* btm(fa* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* btn(fa* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* bto(fa* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* btp(fa* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe fb* btq(fb* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U2)]
	internal static extern unsafe char btr(fb* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe fa* bts(fb* p0);

	/// <summary>
	/// The trailing bool is marshalled as one byte, matching a native bool argument.
	/// </summary>
	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void btt(fb* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe fd* btu(fd* p0, fg* p1, int p2);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* btv(fg* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void btw(fg* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* btx(fg* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void bty(fg* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void btz(fg* p0, int p1);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* bua(fg* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* bub(fg* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* buc(fg* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* bud(fg* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe fh* bue(fh* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte buf(fh* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe fg* bug(fh* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void buh(fh* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ey* bui(ey* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void buj(ey* p0);

	/// <summary>
	/// Two-pointer overload of the three-pointer bti import declared above.
	/// </summary>
	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void bti(fa* p0, char* p1, char* p2);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* buk(fa* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe fa* bul(fa* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ey* bum(fb* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe fe* bun(fe* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void buo(fe* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void btw(fg* p0, sbyte* p1, sbyte* p2);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* bup(fg* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe fg* buq(fg* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe fe* bur(fh* p0);

	/// <summary>
	/// The char argument is passed as an unsigned 2-byte value.
	/// </summary>
	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort bus(fa* p0, [MarshalAs(UnmanagedType.U2)] char p1);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int but(fg* p0, sbyte p1);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long buu(fa* p0, char* p1, long p2);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long buv(fg* p0, sbyte* p1, long p2);

	/// <summary>
	/// msvcrt routine that reports an invalid parameter and does not return.
	/// </summary>
	[DllImport("msvcrt", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	/// <summary>
	/// VCRUNTIME140 exception-handling support: size query, throw, rethrow detection, registration
	/// and filtering of exception objects.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("VCRUNTIME140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("VCRUNTIME140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[DllImport("VCRUNTIME140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("VCRUNTIME140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void buw(sbyte* p0);

	/// <summary>
	/// A bool result of one byte with no arguments.
	/// </summary>
	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool bux();

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe locale._Locimp* buy();

	/// <summary>
	/// Takes a _Lockit to construct and an int; bva below takes the same _Lockit pointer with no
	/// int.
	/// </summary>
	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe _Lockit* buz(_Lockit* p0, int p1);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void bva(_Lockit* p0);

	[DllImport("msvcrt", EntryPoint = "malloc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(ulong p0);

	[DllImport("msvcrt", EntryPoint = "malloc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AllocateLargeBlock(ulong p0);

	[DllImport("VCRUNTIME140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// Handles overlapping source and destination; wmemmove, MoveBytes and MoveChars all go through
	/// it with byte counts.
	/// </summary>
	[DllImport("msvcrt", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

	[DllImport("KERNEL32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void OutputDebugStringW(char* p0);

	[DllImport("MSVCP140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void bvb(sbyte* p0);

	/// <summary>
	/// RPC binding imports: free a binding, resolve its endpoint, ask whether the server is
	/// listening, and create a binding from a wide string.
	/// </summary>
	[DllImport("RPCRT4.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int RpcBindingFree(void** p0);

	[DllImport("KERNEL32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* LocalFree(void* p0);

	[DllImport("RPCRT4.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int RpcEpResolveBinding(void* p0, void* p1);

	[DllImport("RPCRT4.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int RpcMgmtIsServerListening(void* p0);

	/// <summary>
	/// Used by MIDL_user_allocate; MIDL_user_free releases the result with LocalFree.
	/// </summary>
	[DllImport("KERNEL32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* LocalAlloc(uint p0, ulong p1);

	[DllImport("RPCRT4.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int RpcBindingFromStringBindingW(ushort* p0, void** p1);

	[DllImport("KERNEL32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	/// <summary>
	/// Paired with the one-argument FreeNativeMemory; AllocateHandleBuffer and FreeHandleBuffer use
	/// the two together.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AllocateNativeMemory(ulong p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeNativeMemory(void* p0);

	[DllImport("KERNEL32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[DllImport("VCRUNTIME140.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// terminate, _cexit and abort from msvcrt; only _cexit is called in this class, from
	/// RunExitCallbacks.
	/// </summary>
	[DllImport("msvcrt", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	[DllImport("msvcrt", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("msvcrt", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __security_init_cookie();

	/// <summary>
	/// Thread-safe static initialization hooks: lock, unlock, wait with a timeout argument, and
	/// notify.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_wait(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_notify();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_unlock();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_lock();

	// Function Bodies

	internal static unsafe void DestroyExceptionPtr(exception_ptr* s)
	{
		// Releases whatever the exception_ptr holds; the exception_ptr's own storage is left
		// alone.
		__ExceptionPtrDestroy((void*)s);
	}

	[SpecialName]
	internal static unsafe exception_ptr* CopyExceptionPtr(exception_ptr* s, exception_ptr* _Rhs)
	{
		// Returns the destination so the call can be chained, like an assignment operator.
		__ExceptionPtrCopy((void*)s, (void*)_Rhs);
		return s;
	}

	/// <summary>
	/// Zeroes the first 8 bytes of s, clearing its proxy pointer; the A_0 argument is not read.
	/// </summary>
	[SpecialName]
	internal static unsafe _Container_base12* ResetContainerBase(_Container_base12* s, _Container_base12* A_0)
	{
		*(long*)s = 0L;
		return s;
	}

	/// <summary>
	/// With a null parent, the iterator is left unchanged instead of being cleared.
	/// </summary>
	internal static unsafe void CopyIteratorBase(_Iterator_base12* s, _Container_base12* _Parent)
	{
		if (_Parent != null)
			*(long*)s = *(long*)_Parent;
	}

	internal static unsafe SolretorHsaMwRpcClient.CriticalSectionToken* AcquireCriticalToken(SolretorHsaMwRpcClient.CriticalSectionToken* s, _RTL_CRITICAL_SECTION* section)
	{
		*(long*)s = (long)section;
		// The section address goes into the token before entering, so a later ReleaseCriticalToken
		// leaves the same section.
		EnterCriticalSection(section);
		return s;
	}

	internal static unsafe SolretorHsaMwRpcClient.CriticalSectionToken* MoveCriticalToken(SolretorHsaMwRpcClient.CriticalSectionToken* s, SolretorHsaMwRpcClient.CriticalSectionToken* other)
	{
		*(long*)s = *(long*)other;
		*(long*)other = 0L;
		// The source is zeroed, so releasing it afterwards does nothing and the section is left
		// exactly once, through the new owner.
		return s;
	}

	internal static unsafe void ReleaseCriticalToken(SolretorHsaMwRpcClient.CriticalSectionToken* s)
	{
		// A zero token is one that was moved from or never acquired; in that case there is no
		// section to leave.
		ulong num = (ulong)*(long*)s;
		if (num == 0UL)
			return;
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)num);
	}

	internal static unsafe SolretorHsaMwRpcClient.CriticalSection* InitCriticalSectionWrapper(SolretorHsaMwRpcClient.CriticalSection* s)
	{
		// The wrapper's own bytes serve as the critical section, so the wrapper must be at least
		// as large as one and must not move afterwards.
		InitializeCriticalSection((_RTL_CRITICAL_SECTION*)s);
		return s;
	}

	internal static unsafe void DestroyCriticalSectionWrapper(SolretorHsaMwRpcClient.CriticalSection* s)
	{
		// Must run only after all tokens on this section have been released.
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)s);
	}

	internal static unsafe void* PlacementNew(ulong _Size, void* _Where)
	{
		// Returns _Where without allocating anything; _Size is ignored.
		return _Where;
	}

	internal static unsafe char* wmemmove(char* _S1, char* _S2, ulong _N)
	{
		// The count is in 2-byte characters and is doubled into bytes; for example, 5 characters
		// move 10 bytes.
		return (char*)memmove((void*)_S1, (void*)_S2, _N * 2UL);
	}

	internal static long MaxLongValue()
	{
		// Returns long.MaxValue.
		return long.MaxValue;
	}

	internal static unsafe sbyte* MoveBytes(sbyte* _First1, sbyte* _First2, ulong _Count)
	{
		// The count is already in bytes, so it goes to memmove unchanged.
		return (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
	}

	internal static unsafe void AssignByte(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualBytes(sbyte* _Left, sbyte* _Right)
	{
		// Compares the single signed bytes.
		return *_Left == *_Right;
	}

	internal static unsafe sbyte MetaToByte(int* _Meta)
	{
		// Keeps only the low 8 bits; for example, 0x141 becomes 0x41 and -1 becomes -1.
		return (sbyte)*_Meta;
	}

	internal static unsafe int ByteValue(sbyte* _Ch)
	{
		// Casting to byte first turns negative values into 128..255; for example, -1 becomes 255,
		// so no real byte equals the -1 that EofMeta returns.
		return (byte)*_Ch;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualMetas(int* _Left, int* _Right)
	{
		// Compares the two int values.
		return *_Left == *_Right;
	}

	internal static unsafe int NormalizeMeta(int* _Meta)
	{
		// -1 is replaced by 0 so the result never equals EofMeta; any other value, such as 65,
		// passes through.
		int num = *_Meta;
		return num == -1 ? 0 : num;
	}

	internal static int EofMeta()
	{
		// The end-of-input marker that NormalizeMeta and ByteValue keep real bytes away from.
		return -1;
	}

	internal static unsafe void ClearContainerBase0(_Container_base0* s)
	{
	}

	/// <summary>
	/// Returns the count unchanged.
	/// </summary>
	internal static ulong IdentityCount(ulong _Count)
	{
		return _Count;
	}

	internal static unsafe void* AllocateBytes(ulong _Bytes)
	{
		// Sends every size to malloc, including 0, with no small/large split.
		return @new(_Bytes);
	}

	internal static ulong IdentityLength(ulong _Len)
	{
		return _Len;
	}

	/// <summary>
	/// Empty body, like the other Release helpers below; they run no cleanup.
	/// </summary>
	internal static unsafe void ReleaseFk(fk* s)
	{
	}

	internal static unsafe void ReleaseFl(fl* s)
	{
	}

	internal static unsafe void ReleaseFo(fo* s)
	{
	}

	internal static unsafe void ReleaseFp(fp* s)
	{
	}

	internal static unsafe void ReleaseFs(fs* s)
	{
	}

	internal static unsafe void ReleaseFt(ft* s)
	{
	}

	internal static unsafe char* IdentityChar(char* _Val)
	{
		return _Val;
	}

	internal static unsafe sbyte* IdentitySByte(sbyte* _Val)
	{
		return _Val;
	}

	internal static unsafe void ReleaseFsBuffer(fs._Bxty* s)
	{
	}

	internal static unsafe fs* CastToFs(fk* s)
	{
		// Reinterprets the same address; no data is converted or copied.
		return (fs*)s;
	}

	internal static unsafe void ReleaseFtBuffer(ft._Bxty* s)
	{
	}

	internal static unsafe fy* ReturnFy(fy* s, fy* _Al)
	{
		return s;
	}

	internal static unsafe ft* CastToFt(fl* s)
	{
		return (ft*)s;
	}

	internal static unsafe ft* CastToFtAlt(fl* s)
	{
		return (ft*)s;
	}

	internal static unsafe fy* CastToFy(fl* s)
	{
		return (fy*)s;
	}

	internal static unsafe fy* CastToFyAlt(fl* s)
	{
		return (fy*)s;
	}

	internal static unsafe void ReleaseFlStorage(fl* s)
	{
	}

	internal static unsafe ulong MaxSizeDx(dx* s)
	{
		// long.MaxValue returned as an unsigned size.
		return 9223372036854775807UL;
	}

	internal static unsafe ulong* MaxULongPtr(ulong* _Left, ulong* _Right)
	{
		// Returns _Left when the two values are equal.
		return *_Left >= *_Right ? _Left : _Right;
	}

	internal static unsafe char* AllocateCharArray(fz* s, ulong _Count)
	{
		// Converts characters to bytes at 2 per character. For example, 3 characters ask for 6
		// bytes, and 2048 characters ask for 4096, the first count that takes the large path.
		ulong num = _Count * 2UL;
		void* block;
		// Doubling a count above long.MaxValue would wrap to a small size, so the request
		// saturates to ulong.MaxValue instead.
		if (9223372036854775807UL < _Count)
			num = ulong.MaxValue;
		// Blocks of 4096 bytes or more go through AllocateLargeBlock and smaller ones through
		// plain new; a zero size yields null with no allocation.
		if (num >= 4096UL)
			block = AllocateLargeBlock(num);
		else if (num != 0UL)
			block = @new(num);
		else
			block = null;
		return (char*)block;
	}

	internal static unsafe sbyte* AllocateSByteArray(fy* s, ulong _Count)
	{
		void* t;
		// The count is already in bytes. For example, 4095 goes through @new, 4096 through
		// AllocateLargeBlock, and 0 returns null with no call.
		if (_Count >= 4096UL)
			t = AllocateLargeBlock(_Count);
		else if (_Count != 0UL)
			t = @new(_Count);
		else
			t = null;
		return (sbyte*)t;
	}

	internal static ushort MaxUShortValue()
	{
		// Returns ushort.MaxValue.
		return ushort.MaxValue;
	}

	internal static unsafe ushort MetaToUShort(ushort* _Meta)
	{
		// The 16-bit counterpart of NormalizeMeta: 0xFFFF maps to 0, and any other value passes
		// through.
		ushort val = *_Meta;
		return val == ushort.MaxValue ? (ushort)0 : val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualUShorts(ushort* _Left, ushort* _Right)
	{
		return *_Left == *_Right;
	}

	internal static unsafe ushort CharToUShort(char* _Ch)
	{
		// Reads the raw 16 bits of the character with no conversion.
		return *(ushort*)_Ch;
	}

	[return: MarshalAs(UnmanagedType.U2)]
	internal static unsafe char UShortToChar(ushort* _Meta)
	{
		return (char)*_Meta;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualChars(char* _Left, char* _Right)
	{
		// Compares the two characters as raw 16-bit values.
		return *(ushort*)_Left == *(ushort*)_Right;
	}

	internal static unsafe fs* CastToFsFromFo(fo* s)
	{
		return (fs*)s;
	}

	internal static unsafe fs* CastToFsAlt(fk* s)
	{
		return (fs*)s;
	}

	internal static unsafe fz* CastToFz(fk* s)
	{
		return (fz*)s;
	}

	internal static unsafe void ReleaseFkAlt(fk* s)
	{
	}

	internal static unsafe ft* CastToFtFromFp(fp* s)
	{
		return (ft*)s;
	}

	internal static unsafe ft* CastToFtFromFpAlt(fp* s)
	{
		return (ft*)s;
	}

	internal static unsafe fy* CastToFyFromFp(fp* s)
	{
		return (fy*)s;
	}

	internal static unsafe fy* CastToFyFromFpAlt(fp* s)
	{
		return (fy*)s;
	}

	internal static unsafe ulong MaxSizeFy(fy* A_0)
	{
		// Returns ulong.MaxValue.
		return ulong.MaxValue;
	}

	/// <summary>
	/// The mode is read bit by bit.
	/// </summary>
	internal static int ComputeOpenMode(int _Mode)
	{
		int num1 = 0;
		int num2;
		// Bit 1 set starts the result at 0; otherwise it starts at 4.
		if ((_Mode & 1) != 0)
			num2 = num1;
		else
			num2 = 4;
		int num4 = num2;
		// Bit 2 clear adds 2.
		if ((_Mode & 2) == 0)
			num4 |= 2;
		// Bit 8 carries over as 8, and bit 4 maps to 16. For example, mode 1 gives 2, mode 2 gives
		// 4, mode 3 gives 0 and mode 8 gives 14.
		if ((_Mode & 8) != 0)
			num4 |= 8;
		if ((_Mode & 4) != 0)
			num4 |= 16;
		return num4;
	}

	internal static unsafe fz* ReturnFz(fz* s)
	{
		return s;
	}

	/// <summary>
	/// Same mapping as ComputeOpenMode; mode 9 gives 10 in both.
	/// </summary>
	internal static int ComputeOpenModeAlt(int _Mode)
	{
		int num1 = 0;
		int num2;
		if ((_Mode & 1) != 0)
			num2 = num1;
		else
			num2 = 4;
		int num4 = num2;
		if ((_Mode & 2) == 0)
			num4 |= 2;
		if ((_Mode & 8) != 0)
			num4 |= 8;
		if ((_Mode & 4) != 0)
			num4 |= 16;
		return num4;
	}

	internal static unsafe fy* ReturnFyAlt(fy* s)
	{
		return s;
	}

	/// <summary>
	/// Copies one 2-byte character.
	/// </summary>
	internal static unsafe void AssignChar(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	internal static unsafe char* MoveChars(char* _First1, char* _First2, ulong _Count)
	{
		// The count is in characters; 2U widens to ulong, so for example 4 characters move 8
		// bytes.
		return (char*)memmove((void*)_First1, (void*)_First2, _Count * 2U);
	}

	internal static unsafe fs* CastToFsFromFoAlt(fo* s)
	{
		return (fs*)s;
	}

	internal static unsafe fz* CastToFzFromFo(fo* s)
	{
		return (fz*)s;
	}

	internal static unsafe ulong* MinULongPtr(ulong* _Left, ulong* _Right)
	{
		// Returns _Left when the two values are equal, like MaxULongPtr.
		return *_Right >= *_Left ? _Left : _Right;
	}

	internal static unsafe sbyte* IdentitySBytePtr(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe fy* ReturnFyArg(fy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe dx* ReturnDx(dx* _Arg)
	{
		return _Arg;
	}

	internal static unsafe char** MaxCharPtrPtr(char** _Left, char** _Right)
	{
		// Compares the two stored pointers as unsigned 64-bit addresses and returns the slot
		// holding the higher one, or _Left on a tie.
		return (ulong)*(long*)_Left >= (ulong)*(long*)_Right ? _Left : _Right;
	}

	internal static unsafe char* IdentityCharPtr(char* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe sbyte** MaxSBytePtrPtr(sbyte** _Left, sbyte** _Right)
	{
		// Same address comparison for byte pointers.
		return (ulong)*(long*)_Left >= (ulong)*(long*)_Right ? _Left : _Right;
	}

	internal static unsafe char* IdentityCharVal(char* _Val)
	{
		return _Val;
	}

	internal static unsafe sbyte* IdentitySByteVal(sbyte* _Val)
	{
		return _Val;
	}

	internal static unsafe char** IdentityCharPtrPtr(char** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty body; neither argument is read.
	/// </summary>
	internal static unsafe void DiscardFz(fz* __unnamed000, char** _Ptr)
	{
	}

	internal static unsafe el* ReturnEl(el* _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte** IdentitySBytePtrPtr(sbyte** _Val)
	{
		return _Val;
	}

	internal static unsafe void DiscardFy(fy* __unnamed000, sbyte** _Ptr)
	{
	}

	/// <summary>
	/// Copies the pointer stored in s into _Ptr; the first argument is not read.
	/// </summary>
	internal static unsafe void AssignSBytePtr(fy* __unnamed000, sbyte** _Ptr, sbyte** s)
	{
		*(long*)_Ptr = *(long*)s;
	}

	internal static unsafe ft* ReturnFt(ft* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Converts a count to bytes at 2 per unit with the same saturation as AllocateCharArray.
	/// </summary>
	internal static ulong ScaledSize(ulong _Count)
	{
		ulong num1 = _Count * 2UL;
		ulong num2;
		// For example, 10 gives 20, while any count above long.MaxValue gives ulong.MaxValue
		// instead of a wrapped product.
		if (9223372036854775807UL >= _Count)
			num2 = num1;
		else
			num2 = ulong.MaxValue;
		ulong num3 = num2;
		return num3;
	}

	internal static unsafe void* AllocateBytesChecked(ulong _Bytes)
	{
		// Takes the same three-way split as the array allocators: 4096 bytes or more, 1 to 4095,
		// and 0, which returns null without a call.
		if (_Bytes >= 4096UL)
			return AllocateLargeBlock(_Bytes);
		if (_Bytes != 0UL)
			return @new(_Bytes);
		return null;
	}

	internal static unsafe fz* ReturnFzArg(fz* _Arg)
	{
		return _Arg;
	}

	internal static unsafe fs* ReturnFs(fs* _Val)
	{
		return _Val;
	}

	internal static unsafe _Facet_base* TakeFacetBase(FacetHolder* s)
	{
		// Moves ownership out: the holder is zeroed, so the facet now belongs to the caller alone.
		long num = *(long*)s;
		*(long*)s = 0L;
		return (_Facet_base*)num;
	}

	internal static unsafe ulong MaxSizeEl(el* s)
	{
		// One below long.MaxValue.
		return 9223372036854775806UL;
	}

	internal static unsafe _Facet_base** CastToFacetPtr(go* s)
	{
		return (_Facet_base**)s;
	}

	internal static unsafe gp* CastToGp(go* s)
	{
		return (gp*)s;
	}

	internal static unsafe _Facet_base* ReadFacetBase(FacetHolder* s)
	{
		// Reads the held facet without clearing the holder, unlike TakeFacetBase.
		return (_Facet_base*)*(long*)s;
	}

	internal static unsafe fs._Bxty* ReturnBxty(fs._Bxty* s)
	{
		return s;
	}

	internal static unsafe ulong MaxSizeFz(fz* A_0)
	{
		return 9223372036854775807UL;
	}

	internal static unsafe fz* CastToFzFromFk(fk* s)
	{
		return (fz*)s;
	}

	internal static unsafe ft._Bxty* ReturnFtBxty(ft._Bxty* s)
	{
		return s;
	}

	internal static unsafe _Facet_base** CastToFacetPtrGq(gq* s)
	{
		return (_Facet_base**)s;
	}

	internal static unsafe gp* CastToGpGq(gq* s)
	{
		return (gp*)s;
	}

	internal static unsafe _Facet_base** CastToFacetPtrAlt(go* s)
	{
		return (_Facet_base**)s;
	}

	internal static unsafe fz* CastToFzFromFoAlt(fo* s)
	{
		return (fz*)s;
	}

	internal static unsafe _Facet_base** CastToFacetPtrGqAlt(gq* s)
	{
		return (_Facet_base**)s;
	}

	/// <summary>
	/// Writes _Ptr into the holder's 8 bytes; the value it held before is not read.
	/// </summary>
	internal static unsafe FacetHolder* StoreFacetBase(FacetHolder* s, _Facet_base* _Ptr)
	{
		*(long*)s = (long)_Ptr;
		return s;
	}

	internal static unsafe fy* ReturnFyArg2(fy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void AssignCharPtr(fz* __unnamed000, char** _Ptr, char** s)
	{
		*(long*)_Ptr = *(long*)s;
	}

	internal static unsafe sbyte** IdentitySBytePtrPtrArg(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe fz* ReturnFzArg2(fz* _Arg)
	{
		return _Arg;
	}

	internal static unsafe fz* ReturnFzArg3(fz* _Arg)
	{
		return _Arg;
	}

	internal static unsafe fy* ReturnFyArg3(fy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe go* StoreFacetPtr(go* s, _Facet_base* _Ptr)
	{
		*(long*)s = (long)_Ptr;
		return s;
	}

	internal static unsafe char** IdentityCharPtrPtrArg(char** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the facet pointer from t into s; the tag argument only selects this overload.
	/// </summary>
	internal static unsafe gq* InitFacetPtrPair(gq* s, _Zero_then_variadic_args_t __unnamed000, _Facet_base** t)
	{
		*(long*)s = *(long*)t;
		return s;
	}

	internal static unsafe _Facet_base** ReturnFacetPtrPtr(_Facet_base** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void NoOpIteratorBase0(_Iterator_base0* s, void* A_0)
	{
	}

	internal static unsafe _Container_base0* ReturnNullContainer(_Iterator_base0* s)
	{
		// Always null.
		return (_Container_base0*)null;
	}

	internal static unsafe void DestroySlotArray(SlotArray* s)
	{
		// FreeSlotArray does all the work.
		FreeSlotArray(s);
	}

	/// <summary>
	/// The block holds first, last and end of an array of 8-byte slots; the array is freed, if
	/// any, and all three pointers are cleared.
	/// </summary>
	internal static unsafe void FreeSlotArray(SlotArray* s)
	{
		long* pointers = (long*)s;
		// A null first pointer means nothing was ever allocated, so the pointers are left as they
		// are.
		if (pointers[0] == 0L)
			return;
		// The size passed is the allocated span in bytes, end minus first. For example, a 4-slot
		// array passes 32, however many slots are in use.
		delete((void*)pointers[0], (ulong)(pointers[2] - pointers[0]));
		// All three are cleared so a second call finds null and returns early.
		pointers[0] = 0L;
		pointers[1] = 0L;
		pointers[2] = 0L;
	}

	internal static unsafe ulong* KeyPointerJb(jb* s)
	{
		// s holds a node pointer; the key is the 8-byte value at offset 16 of that node, after the
		// next and previous links.
		return (ulong*)(*(long*)s + 16L);
	}

	internal static unsafe void DestroyJn(jn* s)
	{
		// Forwards to DeallocateJq on the same storage.
		DeallocateJq((jq*)s);
	}

	internal static unsafe jp* CastToJp(jo* s)
	{
		return (jp*)s;
	}

	internal static unsafe void DeallocateJq(jq* s)
	{
		ulong num = 24UL;
		// Frees the block whose pointer is in the first 8 bytes of s, passing 24 as its size.
		delete((void*)*(long*)s, num);
	}

	internal static unsafe void DestroyJm(jm* s)
	{
		// FreeNodeList does all the work.
		FreeNodeList(s);
	}

	/// <summary>
	/// The first 8 bytes point at the head node of a circular list of 24-byte nodes (next at 0,
	/// previous at 8); every node after the head is freed, then the head.
	/// </summary>
	internal static unsafe void FreeNodeList(jm* s)
	{
		jx* head = *(jx**)s;
		// The walk starts at the head's next, so the head itself is not freed inside the loop.
		jx* node = *(jx**)head;
		// The list is circular, so the walk ends when it comes back to the head. An empty list,
		// whose head points to itself, skips the loop and frees only the head.
		while (node != head)
		{
			// The next link is read before the node is freed, because it cannot be read
			// afterwards.
			jx* next = *(jx**)node;
			DeallocateNodeJq((jq*)s, node);
			node = next;
		}
		// The head goes last, through the pointer still stored in s.
		DeallocateJq((jq*)s);
	}

	/// <summary>
	/// Writes 0.0f into the first 4 bytes; the hash and key-equality arguments are not read.
	/// </summary>
	internal static unsafe js* ZeroJs(js* s, jd _Hasharg, jc _Keyeqarg)
	{
		*(float*)s = 0.0f;
		return s;
	}

	internal static unsafe jt* ReturnJt(jt* s)
	{
		return s;
	}

	internal static unsafe SolretorHsaMwRpcClient.RpcConnection* ReadRpcConnection(RpcConnectionHolder* s)
	{
		// Reads the connection pointer stored in the holder without clearing it.
		return (SolretorHsaMwRpcClient.RpcConnection*)*(long*)s;
	}

	internal static unsafe jp* CastToJpFromJu(ju* s)
	{
		return (jp*)s;
	}

	internal static unsafe SolretorHsaMwRpcClient.RpcConnection** CastToRpcConnectionPtr(jo* s)
	{
		return (SolretorHsaMwRpcClient.RpcConnection**)s;
	}

	internal static unsafe je** CastToJe(jv* s)
	{
		return (je**)s;
	}

	internal static unsafe jw* CastToJw(jv* s)
	{
		return (jw*)s;
	}

	internal static unsafe void NoOpJv(jv* s)
	{
	}

	internal static unsafe void NoOpSlotArray(SlotArray* s, je* _First, je* _Last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualJe(je* s, je* _Right)
	{
		// Iterators compare by the node pointer in their first 8 bytes.
		return *(long*)s != *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualJe(je* s, je* _Right)
	{
		return *(long*)s == *(long*)_Right;
	}

	internal static unsafe ulong* KeyPointerJe(je* s)
	{
		// Same key offset as KeyPointerJb: 16 bytes into the node the iterator points to.
		return (ulong*)(*(long*)s + 16L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualJb(jb* s, jb* _Right)
	{
		return *(long*)s != *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualJb(jb* s, jb* _Right)
	{
		return *(long*)s == *(long*)_Right;
	}

	internal static unsafe jx** CastToJx(jq* s)
	{
		return (jx**)s;
	}

	internal static unsafe void DeallocateNodeJq(jq* s, jx* _Pnode)
	{
		// Frees one node, passing its 24-byte size.
		ulong num = 24UL;
		delete((void*)_Pnode, num);
	}

	internal static unsafe float* CastToFloat(jj* s)
	{
		return (float*)s;
	}

	internal static unsafe ulong* IdentityULong(ulong* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualKeys(js* s, ulong* _Keyval1, ulong* _Keyval2)
	{
		// Keys are compared as whole 8-byte values; the first argument is not read.
		return *(long*)_Keyval1 != *(long*)_Keyval2;
	}

	internal static unsafe SolretorHsaMwRpcClient.RpcConnection** CastToRpcConnectionPtrArray(ju* s)
	{
		return (SolretorHsaMwRpcClient.RpcConnection**)s;
	}

	internal static unsafe jw* CastToJwFromJz(jz* s)
	{
		return (jw*)s;
	}

	internal static unsafe je** CastToJeAlt(jv* s)
	{
		return (je**)s;
	}

	internal static unsafe ka* CastToKa(jv* s)
	{
		return (ka*)s;
	}

	internal static unsafe kb* CastToKb(jq* s)
	{
		return (kb*)s;
	}

	internal static unsafe kb* CastToKbAlt(jq* s)
	{
		return (kb*)s;
	}

	internal static unsafe kc* CastToKc(jq* s)
	{
		return (kc*)s;
	}

	internal static unsafe void DeallocateNodeJn(jn* s, jx* _Pnode)
	{
		ulong num = 24UL;
		delete((void*)_Pnode, num);
	}

	internal static unsafe kd* CopyJm(jm* s, kd* t)
	{
		*(long*)t = *(long*)s;
		return t;
	}

	internal static unsafe float* CastToFloatFromJs(js* s)
	{
		return (float*)s;
	}

	internal static unsafe jc* CastToJc(js* s)
	{
		return (jc*)s;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualKeysJc(jc* s, ulong* _Left, ulong* _Right)
	{
		// Equality counterpart of NotEqualKeys, on the same 8-byte values.
		return *(long*)_Left == *(long*)_Right;
	}

	internal static unsafe ka* CastToKaFromJz(jz* s)
	{
		return (ka*)s;
	}

	internal static unsafe ka* CastToKaAlt(jv* s)
	{
		return (ka*)s;
	}

	internal static unsafe je* ElementAt(SlotArray* s, ulong _Pos)
	{
		// The address is first + _Pos × 8, with no range check; for example, position 3 is 24
		// bytes past first. _Pos must be below the slot count.
		return (je*)((long)(_Pos * 8UL) + *(long*)s);
	}

	internal static unsafe ulong MaxSlotArraySize(SlotArray* s)
	{
		// ulong.MaxValue / 8: the largest slot count whose size in bytes still fits in a ulong.
		return 2305843009213693951UL;
	}

	internal static unsafe kb* CastToKbFromKe(ke* s)
	{
		return (kb*)s;
	}

	internal static unsafe kb* CastToKbFromKeAlt(ke* s)
	{
		return (kb*)s;
	}

	internal static unsafe kc* CastToKcFromKe(ke* s)
	{
		return (kc*)s;
	}

	internal static unsafe je* CopyJb(jb* s, je* t)
	{
		*(long*)t = *(long*)s;
		return t;
	}

	/// <summary>
	/// Stores the node pointer; _Plist is not kept.
	/// </summary>
	internal static unsafe kd* InitKd(kd* s, jx* _Pnode, kb* _Plist)
	{
		*(long*)s = (long)_Pnode;
		return s;
	}

	internal static unsafe kf* CopyJmToKf(jm* s, kf* t)
	{
		*(long*)t = *(long*)s;
		return t;
	}

	internal static unsafe kh* CastToKh(kg* s)
	{
		return (kh*)s;
	}

	internal static unsafe kh* CastToKhAlt(kg* s)
	{
		return (kh*)s;
	}

	internal static unsafe float* CastToFloatFromKh(kh* s)
	{
		return (float*)s;
	}

	internal static unsafe jc* CastToJcFromKh(kh* s)
	{
		return (jc*)s;
	}

	internal static unsafe jd* CastToJd(js* s)
	{
		return (jd*)s;
	}

	internal static unsafe ka* CastToKaAlt2(jz* s)
	{
		return (ka*)s;
	}

	internal static unsafe ulong MaxJwSize(jw* A_0)
	{
		// Same ulong.MaxValue / 8 limit as MaxSlotArraySize.
		return 2305843009213693951UL;
	}

	internal static unsafe jw* CastToJwAlt(jv* s)
	{
		return (jw*)s;
	}

	internal static unsafe void MoveSlotArrayRange(SlotArray* s, je* _First, je* _Last, je* _Dest)
	{
		// The array storage is used as the allocator argument that MoveSlots ignores.
		MoveJeRangeToDest(_First, _Last, _Dest, (jw*)s);
	}

	internal static unsafe je* AllocateJe(jw* s, ulong _Count)
	{
		// 8 bytes per slot. For example, 100 slots ask for 800 bytes through @new, and 512 slots
		// ask for 4096 through AllocateLargeBlock.
		ulong num = _Count * 8UL;
		void* block;
		// Above ulong.MaxValue / 8 the product would wrap, so the size saturates to
		// ulong.MaxValue.
		if (2305843009213693951UL < _Count)
			num = ulong.MaxValue;
		if (num >= 4096UL)
			block = AllocateLargeBlock(num);
		else if (num != 0UL)
			block = @new(num);
		else
			block = null;
		return (je*)block;
	}

	internal static unsafe je* InitJe(je* s, jx* _Pnode, kb* _Plist)
	{
		*(long*)s = (long)_Pnode;
		// Stores the node pointer as the iterator's only field.
		return s;
	}

	internal static unsafe kf* InitKf(kf* s, jx* _Pnode, kb* _Plist)
	{
		*(long*)s = (long)_Pnode;
		return s;
	}

	internal static unsafe jb* InitJb(jb* s, jx* _Pnode, kb* _Plist)
	{
		*(long*)s = (long)_Pnode;
		return s;
	}

	internal static unsafe jd* CastToJd2(kg* s)
	{
		return (jd*)s;
	}

	internal static unsafe jw* CastToJwFromJzAlt(jz* s)
	{
		return (jw*)s;
	}

	internal static unsafe void MoveSlotArrayRangeAlt(SlotArray* s, je* _First, je* _Last, je* _Dest, dh __unnamed003)
	{
		// The extra tag argument only selects this overload; the move is the same as in
		// MoveSlotArrayRange.
		MoveJeRangeToDest(_First, _Last, _Dest, (jw*)s);
	}

	internal static unsafe FindLastResult* FindLast(jj* s, FindLastResult* t, ulong* _Val)
	{
		// A default tag that only selects the FindLastNode overload.
		_Not_a_node_tag p1 = default(_Not_a_node_tag);
		FindLastNode(s, t, _Val, p1);
		return t;
	}

	/// <summary>
	/// Searches the hash's list (head pointer at 8) from the back for the last node holding the
	/// key, and fills the result with the node to insert before and the node found (null when
	/// none, and the list end is then the place to insert).
	/// </summary>
	internal static unsafe void FindLastNode(jj* s, FindLastResult* t, ulong* _Keyval, _Not_a_node_tag __unnamed003)
	{
		// The hash object keeps its list head pointer at offset 8.
		jx* head = *(jx**)((byte*)s + 8);
		// Offset 8 of a node is its previous link, so the search runs from the last node toward
		// the first.
		jx* node = ((jx**)head)[1];
		// The first match found this way is the last node with that key in forward order. For
		// example, in the keys 5, 7, 5 it stops at the third node.
		while (node != head && *KeyPointerJb((jb*)&node) != *_Keyval)
			node = ((jx**)node)[1];
		jx** result = (jx**)t;
		// For a match, slot 0 gets the node after it, which is where a new equal key would go.
		// With no match, slot 0 gets the head, which inserts at the end.
		result[0] = node != head ? *(jx**)node : head;
		result[1] = node != head ? node : null;
	}

	/// <summary>
	/// Overwrites the stored connection pointer; the previous pointer is not read.
	/// </summary>
	internal static unsafe RpcConnectionHolder* AssignRpcConnection(RpcConnectionHolder* s, SolretorHsaMwRpcClient.RpcConnection* _Ptr)
	{
		*(long*)s = (long)_Ptr;
		return s;
	}

	internal static unsafe jw* ReturnJw(jw* s, jt* A_0)
	{
		return s;
	}

	/// <summary>
	/// Only the float from by is stored; the other arguments are not read.
	/// </summary>
	internal static unsafe kg* InitKg(kg* s, _One_then_variadic_args_t __unnamed000, jd* _Val1, _One_then_variadic_args_t* t, jc* @as, float* by)
	{
		*(float*)s = *by;
		return s;
	}

	internal static unsafe void NoOpJeRange(je* _First, je* _Last, jw* _Al)
	{
	}

	internal static unsafe void DeallocateJx(kc* _Al, jx* _Ptr)
	{
		// Frees a single 24-byte node.
		ulong num = 24UL;
		delete((void*)_Ptr, num);
	}

	internal static unsafe ulong* IdentityULongPtr(ulong* _Val)
	{
		return _Val;
	}

	internal static unsafe void NoOpKc(kc* __unnamed000, ulong* _Ptr)
	{
	}

	internal static unsafe kb* ReturnKb(kb* _Val)
	{
		return _Val;
	}

	internal static unsafe kb* ReturnKbAlt(kb* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Byte count for 8-byte slots, saturated the same way as AllocateJe.
	/// </summary>
	internal static ulong ScaledJwSize(ulong _Count)
	{
		ulong num1 = _Count * 8UL;
		ulong num2;
		// For example, 3 slots give 24 bytes, while any count above ulong.MaxValue / 8 gives
		// ulong.MaxValue.
		if (2305843009213693951UL >= _Count)
			num2 = num1;
		else
			num2 = ulong.MaxValue;
		ulong num3 = num2;
		return num3;
	}

	internal static unsafe je* MoveJeRangeToDest(je* _First, je* _Last, je* _Dest, jw* _Al)
	{
		// Both tags are default values that only select the MoveSlots overload; MoveSlots does not
		// read them.
		_Unused_parameter unusedParameter = default(_Unused_parameter);
		_General_ptr_iterator_tag iteratorTag = default(_General_ptr_iterator_tag);
		return MoveSlots(_First, _Last, _Dest, _Al, iteratorTag, unusedParameter);
	}

	/// <summary>
	/// Moves the 8-byte slots [_First, _Last) to _Dest one by one and returns the end of the moved
	/// range.
	/// </summary>
	internal static unsafe je* MoveSlots(je* _First, je* _Last, je* _Dest, jw* _Al, _General_ptr_iterator_tag __unnamed004, _Unused_parameter __unnamed005)
	{
		// The copy runs front to back, so the destination may overlap the source only when it
		// starts at or before _First.
		for (; _First != _Last; _First++, _Dest++)
			*(long*)_Dest = *(long*)_First;
		// One past the last slot written, so for an empty range it is _Dest unchanged.
		return _Dest;
	}

	internal static unsafe long ComputeIteratorDistance(je** _First, je** _Last)
	{
		// The byte distance shifted right by 3 gives a count of 8-byte slots. For example,
		// addresses 40 bytes apart give 5.
		return (*(long*)_Last - *(long*)_First) >> 3;
	}

	internal static unsafe ulong* IdentityULongArg(ulong* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Overwrites the stored pointer without reading the old one.
	/// </summary>
	internal static unsafe jo* StoreRpcConnection(jo* s, SolretorHsaMwRpcClient.RpcConnection* _Ptr)
	{
		*(long*)s = (long)_Ptr;
		return s;
	}

	internal static unsafe jb* ReturnJb(jb* _Arg)
	{
		return _Arg;
	}

	internal static unsafe jd* ReturnJd(jd* _Arg)
	{
		return _Arg;
	}

	internal static unsafe _One_then_variadic_args_t* ReturnOneVarg(_One_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe jc* ReturnJc(jc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe float* ReturnFloatPtr(float* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Only the float in t is stored.
	/// </summary>
	internal static unsafe kh* InitKh(kh* s, _One_then_variadic_args_t __unnamed000, jc* _Val1, float* t)
	{
		*(float*)s = *t;
		return s;
	}

	internal static unsafe void NoOpJeRangeAlt(je* __unnamed000, je* __unnamed001, jw* __unnamed002, dh __unnamed003)
	{
	}

	internal static unsafe jw* ReturnJwArg(jw* _Arg)
	{
		return _Arg;
	}

	internal static unsafe jx** ReturnJxPtrPtr(jx** _Val)
	{
		return _Val;
	}

	internal static unsafe void NoOpKcPtr(kc* __unnamed000, jx** _Ptr)
	{
	}

	internal static unsafe jt* ReturnJt2(jt* _Arg)
	{
		return _Arg;
	}

	internal static unsafe je* ReturnJePtr(je* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe long ComputeRandomAccessDistance(je** _First, je** _Last, random_access_iterator_tag __unnamed002)
	{
		// Same slot-count arithmetic as ComputeIteratorDistance; the tag only selects this
		// overload.
		return (*(long*)_Last - *(long*)_First) >> 3;
	}

	/// <summary>
	/// Returns _Src; the count is ignored.
	/// </summary>
	internal static unsafe je* ReturnSrcJe(je* _Src, long __unnamed001)
	{
		return _Src;
	}

	internal static unsafe _Trivially_copyable_ptr_iterator_tag* ReturnTagPtr(_Trivially_copyable_ptr_iterator_tag* s, je** A_0, je** A_1)
	{
		return s;
	}

	internal static unsafe _Unused_parameter* ReturnUnusedParameter(_Unused_parameter* s, dh* A_0)
	{
		return s;
	}

	/// <summary>
	/// Stores the raw pointer into the iterator slot.
	/// </summary>
	internal static unsafe void AssignIterator(je** _It, je* _UIt)
	{
		*(long*)_It = (long)_UIt;
	}

	internal static unsafe void NoOpKm(km* s)
	{
	}

	/// <summary>
	/// Sets the stored node pointer to null.
	/// </summary>
	internal static unsafe je* ResetJe(je* s)
	{
		*(long*)s = 0L;
		return s;
	}

	internal static unsafe jx* CreateNodeJq(jq* s)
	{
		// The default tags only select CreateHeadNode.
		return CreateHeadNode(s, default(jd), default(jc));
	}

	/// <summary>
	/// The head node of an empty list: its next and previous point at itself.
	/// </summary>
	internal static unsafe jx* CreateHeadNode(jq* s, jd __unnamed001, jc __unnamed002)
	{
		// One node is 24 bytes, so this allocation always goes through @new.
		jx* head = AllocateJx(CastToKcFromJq(s), 1UL);
		((jx**)head)[0] = head;
		((jx**)head)[1] = head;
		return head;
	}

	internal static unsafe void NoOpJj(jj* s, _Not_a_node_tag __unnamed001)
	{
	}

	internal static unsafe float ReadFloat(jj* s)
	{
		// The float sits in the first 4 bytes, where InitKg, InitKh and ZeroJs write it.
		return *(float*)s;
	}

	internal static unsafe jx* AllocateJx(kc* s, ulong _Count)
	{
		// 24 bytes per node. For example, 170 nodes ask for 4080 bytes through @new, while 171 ask
		// for 4104 through AllocateLargeBlock.
		ulong num = _Count * 24UL;
		void* block;
		// ulong.MaxValue / 24 rounded down is the largest count whose byte size fits in a ulong;
		// above it the size saturates.
		if (768614336404564650UL < _Count)
			num = ulong.MaxValue;
		if (num >= 4096UL)
			block = AllocateLargeBlock(num);
		else if (num != 0UL)
			block = @new(num);
		else
			block = null;
		return (jx*)block;
	}

	internal static unsafe float* CastToFloatFromJj(jj* s)
	{
		return (float*)s;
	}

	internal static unsafe float* CastToFloatFromJs2(js* s)
	{
		return (float*)s;
	}

	internal static unsafe float* CastToFloatFromKhAlt(kh* s)
	{
		return (float*)s;
	}

	internal static unsafe je* ReturnJe(je* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ulong* ReturnULongPtr(ulong* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the connection pointer stored at t into s.
	/// </summary>
	internal static unsafe ju* InitJu(ju* s, _Zero_then_variadic_args_t __unnamed000, SolretorHsaMwRpcClient.RpcConnection** t)
	{
		*(long*)s = *(long*)t;
		return s;
	}

	internal static unsafe void AssignJxPtr(kc* __unnamed000, jx** _Ptr, jx** s)
	{
		*(long*)_Ptr = *(long*)s;
	}

	internal static ulong ScaledJxSize(ulong _Count)
	{
		// For example, 2 nodes give 48 bytes; above the same ulong.MaxValue / 24 limit the result
		// is ulong.MaxValue.
		ulong num1 = _Count * 24UL;
		ulong num2;
		if (768614336404564650UL >= _Count)
			num2 = num1;
		else
			num2 = ulong.MaxValue;
		ulong num3 = num2;
		return num3;
	}

	internal static unsafe je* ReturnJeAlt(je* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe bool* ReturnBoolPtr(bool* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SolretorHsaMwRpcClient.RpcConnection** ReturnRpcConnectionPtrPtr(SolretorHsaMwRpcClient.RpcConnection** _Arg)
	{
		return _Arg;
	}

	internal static unsafe kc* ReturnKc(kc* s, jt* A_0)
	{
		return s;
	}

	internal static unsafe je* ReturnJeArg(je* _Arg)
	{
		return _Arg;
	}

	internal static unsafe je* ReturnJeArg2(je* _Arg)
	{
		return _Arg;
	}

	internal static unsafe jx** ReturnJxPtrPtrArg(jx** _Arg)
	{
		return _Arg;
	}

	internal static unsafe ulong* ReturnULongPtrArg(ulong* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ulong MaxJmSize(jm* s)
	{
		// The same node-count limit used by AllocateJx.
		return 768614336404564650UL;
	}

	internal static unsafe ulong MaxKcSize(kc* A_0)
	{
		return 768614336404564650UL;
	}

	internal static unsafe kc* CastToKcFromJq(jq* s)
	{
		return (kc*)s;
	}

	internal static unsafe kc* CastToKcFromKe2(ke* s)
	{
		return (kc*)s;
	}

	internal static unsafe void AssignULong(kc* __unnamed000, ulong* _Ptr, ulong* s)
	{
		*(long*)_Ptr = *(long*)s;
	}

	internal static unsafe void DestroyConnectivityException(SolretorMwRpcClient.RpcConnectivityException* s)
	{
		// Connectivity and server exceptions share one cleanup, so their data must start at the
		// same offset as the base type's.
		DestroyRpcClientExceptionBase((SolretorMwRpcClient.RpcClientExceptionBase*)s);
	}

	internal static unsafe void DestroyServerException(SolretorMwRpcClient.RpcServerException* s)
	{
		DestroyRpcClientExceptionBase((SolretorMwRpcClient.RpcClientExceptionBase*)s);
	}

	/// <summary>
	/// Releases the exception data that follows the vtable pointer.
	/// </summary>
	internal static unsafe void DestroyRpcClientExceptionBase(SolretorMwRpcClient.RpcClientExceptionBase* s)
	{
		// Offset 8 skips the vtable pointer.
		__std_exception_destroy((__std_exception_data*)((byte*)s + 8));
	}

	internal static unsafe void* MIDL_user_allocate(ulong len)
	{
		// Flags of 0 ask LocalAlloc for memory that is not zero-filled; pair every block with
		// MIDL_user_free.
		return LocalAlloc(0U, len);
	}

	internal static unsafe void MIDL_user_free(void* ptr)
	{
		// Releases a block from MIDL_user_allocate through LocalFree.
		LocalFree(ptr);
	}

	internal static CysaRia.SolretorAccessRights convert(RpcAccessRightCode rights)
	{
		CysaRia.SolretorAccessRights num;
		// Denied, Read and ReadAndWrite map to the matching right; any other code, such as one
		// added later on the RPC side, falls back to Denied.
		switch (rights)
		{
			case RpcAccessRightCode.Denied:
				return CysaRia.SolretorAccessRights.Denied;
			case RpcAccessRightCode.Read:
				return CysaRia.SolretorAccessRights.Read;
			default:
				if (rights == RpcAccessRightCode.ReadAndWrite)
					num = CysaRia.SolretorAccessRights.ReadAndWrite;
				else
					num = CysaRia.SolretorAccessRights.Denied;
				break;
		}
		return num;
	}

	internal static int RpcExceptShouldCatch(uint rpcExceptionCode)
	{
		// Unsigned subtraction makes codes below 1700 wrap to large values, so only 1700 through
		// 1999 return 1. For example, 1701 gives 1, while 1699 and 2000 give 0.
		return rpcExceptionCode - 1700U > 299U ? 0 : 1;
	}

	internal static unsafe fz* ReturnFzAlloc(fz* s, fz* _Al)
	{
		return s;
	}

	internal static unsafe sbyte* TakeHandleTarget(HandleSlot* s)
	{
		// Hands the stored pointer to the caller and zeroes the slot.
		long num = *(long*)s;
		*(long*)s = 0L;
		return (sbyte*)num;
	}

	internal static unsafe sbyte* ReadHandle(HandleSlot* s)
	{
		return (sbyte*)*(long*)s;
	}

	internal static unsafe void FreeHandleBuffer(HandleSlot* s)
	{
		// The slot keeps its value after the free.
		FreeNativeMemory((void*)*(long*)s);
	}

	/// <summary>
	/// The slot receives whatever AllocateNativeMemory returns for _size.
	/// </summary>
	internal static unsafe HandleSlot* AllocateHandleBuffer(HandleSlot* s, ulong _size)
	{
		*(long*)s = (long)AllocateNativeMemory(_size);
		return s;
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		// The count is widened to ulong and handed to the overload below.
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	/// <summary>
	/// Destroys count elements of size bytes each, the last one first.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
	{
		// The walk starts one past the last element. For example, with size 16 and count 3 it
		// starts 48 bytes in and destroys the elements at 32, 16 and 0.
		byte* element = (byte*)ptr + size * count;
		// A count of 0 destroys nothing.
		while (count-- > 0UL)
		{
			element -= size;
			destructor(element);
		}
	}

	internal static void ThrowNestedException(Exception innerException, Exception nestedException)
	{
		// Carries both the exception that stopped the load and the one thrown while cleaning up
		// after it.
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		// Message-only load failure.
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadExceptionWithInner(string errorMessage, Exception innerException)
	{
		// Used by LoadLanguageSupport with the text of the step that failed.
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterUninitializer(EventHandler handler)
	{
		// The handler is kept by ModuleUninitializer and run on its unload event.
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		// Compares against the current DLL entry reason; the stored default of uint.MaxValue
		// passes.
		return __scrt_native_dllmain_reason > 1U;
	}

	[SecuritySafeCritical]
	internal static unsafe int KeepAliveCookie(void* cookie)
	{
		// The cookie is not read, and the result is always 0.
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsStartupPending()
	{
		// Since HasPerProcessStartup is true and HasNativeInitializers is false, this reduces to
		// !PerProcessInitialized.
		return HasPerProcessStartup() && !PerProcessInitialized || HasNativeInitializers() && !NativeInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsStartupComplete()
	{
		// Returns whether the default domain has been entered.
		return DefaultDomainEntered;
	}

	/// <summary>
	/// The module has per-process startup: its process exit list.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasPerProcessStartup()
	{
		// Always true, so IsStartupPending checks PerProcessInitialized.
		return true;
	}

	/// <summary>
	/// This build has no native initialisers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNativeInitializers()
	{
		// Always false, so the native-initializer part of IsStartupPending never counts.
		return false;
	}

	/// <summary>
	/// Default-domain startup: the process exit list is set up once, then the domain is marked
	/// entered.
	/// </summary>
	[SecurityCritical]
	internal static void InitializeDefaultDomain()
	{
		if (IsStartupPending())
		{
			// The process list must exist before RegisterAtexitCleanup, because _atexit_m returns
			// -1 while __onexitbegin_m is null.
			_initatexit_m();
			RegisterAtexitCleanup();
			// Marks the setup as done, so a later load finds nothing pending.
			PerProcessInitialized = true;
		}
		// Set on every call, including when startup had already run.
		DefaultDomainEntered = true;
	}

	/// <summary>
	/// The last domain is gone: the process exit list runs.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void UninitializeDefaultDomain()
	{
		if (IsStartupComplete())
		{
			// The cookie is not read by RunExitCallbacks; the process list runs once, and the
			// domain is then marked left.
			RunExitCallbacks(null);
			DefaultDomainEntered = false;
		}
	}

	/// <summary>
	/// The load steps; each step first sets the message a failure in it is reported with.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void RunLoadSteps(CrtImplementationDetails.LanguageSupport* s)
	{
		// Setting up the domain list first also creates the module lock through
		// TryIncrementInitDepth, and _atexit_m needs that lock later.
		_initatexit_app_domain();
		LoadDefaultDomain(s);
		// Armed before the handler is registered, so the handler never sees 0 once it can run.
		UnloadRegistrations = 1;
		RegisterForUnload(s);
	}

	internal static void ResetUnloadCount()
	{
		// Disarms OnModuleUnload.
		UnloadRegistrations = 0;
	}

	internal static void ResetUnloadFlag()
	{
		// Lets OnModuleUnload do its work again.
		UnloadHandled = 0;
	}

	internal static void ResetInitFlag()
	{
		// Clears the failure flag.
		InitializationFailed = false;
	}

	internal static void ResetThreadProgress()
	{
		ThreadProgress = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void ResetStartupProgress()
	{
		StartupProgress = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void ResetLoaderProgress()
	{
		LoaderProgress = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void ResetShutdownProgress()
	{
		ShutdownProgress = CrtImplementationDetails.Progress.NotStarted;
	}

	[SecuritySafeCritical]
	internal static unsafe void LoadDefaultDomain(CrtImplementationDetails.LanguageSupport* s)
	{
		// The message is set before the step runs, so a failure inside it is reported with this
		// text.
		SetErrorMessage((HandleHolder*)s, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		// Sets up the process exit list if IsStartupPending reports it is still missing, and marks
		// the default domain entered.
		InitializeDefaultDomain();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void RegisterForUnload(CrtImplementationDetails.LanguageSupport* s)
	{
		// The message is set before registering, as in LoadDefaultDomain.
		SetErrorMessage((HandleHolder*)s, "The C++ module failed to load during registration for the unload events.\n");
		// OnModuleUnload will run on the module's unload event.
		RegisterUninitializer(new EventHandler(OnModuleUnload));
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		// Runs the per-domain exit list.
		_app_exit_callback();
	}

	[SecurityCritical]
	internal static unsafe int RunExitCallbacks(void* cookie)
	{
		// Runs the process exit list, which includes the facet cleanup added by
		// RegisterAtexitCleanup.
		_exit_callback();
		PerProcessInitialized = false;
		// Native shutdown runs only when this module started native code.
		if (NativeStartedHere)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			NativeStartedHere = false;
		}
		// Cleared whether or not native shutdown ran.
		NativeInitialized = false;
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[PrePrepareMethod]
	internal static void OnModuleUnload(object __unnamed000, EventArgs __unnamed001)
	{
		// The exchange lets only the first call through, even when the event fires more than once
		// or on several threads.
		if (UnloadRegistrations != 0 && Interlocked.Exchange(ref UnloadHandled, 1) == 0)
		{
			// The decrement happens once per handled unload; only the call that reaches 0 tears
			// down the process state.
			bool flag = Interlocked.Decrement(ref LoadedDomainCount) == 0;
			// The domain's own list runs before any process-wide cleanup.
			RunAppExitCallback();
			if (flag)
				UninitializeDefaultDomain();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void HandleUnloadFailure(CrtImplementationDetails.LanguageSupport* s, Exception innerException)
	{
		// Undoes the count taken by LoadLanguageSupport, in the same order as OnModuleUnload but
		// without the once-only guard.
		try
		{
			bool flag = Interlocked.Decrement(ref LoadedDomainCount) == 0;
			RunAppExitCallback();
			if (flag)
				UninitializeDefaultDomain();
		}
		catch (Exception ex)
		{
			// An exception from the cleanup is wrapped together with the load failure, so neither
			// is lost.
			ThrowNestedException(innerException, ex);
		}
		catch
		{
			// Non-Exception throws are wrapped with a null nested exception.
			ThrowNestedException(innerException, null);
		}
	}

	[SecurityCritical]
	internal static unsafe CrtImplementationDetails.LanguageSupport* CreateHandleHolder(CrtImplementationDetails.LanguageSupport* s)
	{
		// The holder's first 8 bytes receive a new GCHandle.
		AllocateHandleHolder((HandleHolder*)s);
		return s;
	}

	[SecurityCritical]
	internal static unsafe void DisposeHandleHolder(CrtImplementationDetails.LanguageSupport* s)
	{
		// Frees the handle and zeroes the slot.
		FreeHandleHolder((HandleHolder*)s);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void LoadLanguageSupport(CrtImplementationDetails.LanguageSupport* s)
	{
		// Records whether LoadedDomainCount was raised, so a failure undoes only what actually
		// happened.
		bool flag = false;
		// Prepares the constrained region before the try so its finally blocks can run reliably.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetErrorMessage((HandleHolder*)s, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// An empty try with the work in finally runs the increment and the flag together,
			// without interruption between them.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref LoadedDomainCount);
				flag = true;
			}
			// Each step overwrites the error message before it runs, so a failure reports the last
			// step reached.
			RunLoadSteps(s);
		}
		catch (Exception ex)
		{
			// Cleanup runs only if the count was raised; otherwise the message is thrown straight
			// away.
			if (flag)
				HandleUnloadFailure(s, ex);
			// The message is read before the constructor's finally frees its handle.
			ThrowModuleLoadExceptionWithInner(ReadErrorMessage((HandleHolder*)s), ex);
		}
		catch
		{
			// Same path for throws that are not Exception.
			if (flag)
				HandleUnloadFailure(s, null);
			ThrowModuleLoadExceptionWithInner(ReadErrorMessage((HandleHolder*)s), null);
		}
	}

	[SecuritySafeCritical]
	internal static unsafe string ReadErrorMessage(HandleHolder* s)
	{
		// The handle's target is the string stored by the last SetErrorMessage.
		return (string)GCHandle.FromIntPtr(new IntPtr(*(long*)s)).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe HandleHolder* SetErrorMessage(HandleHolder* s, string value)
	{
		// The same handle is reused; only its target changes, so earlier messages are dropped.
		GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)s));
		gcHandle.Target = value;
		return s;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHandleHolder(HandleHolder* s)
	{
		// The slot is zeroed after freeing so it no longer holds a dead handle.
		GCHandle.FromIntPtr(new IntPtr(*(long*)s)).Free();
		*(long*)s = 0L;
	}

	/// <summary>
	/// The new handle has a null target until SetErrorMessage runs.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe HandleHolder* AllocateHandleHolder(HandleHolder* s)
	{
		*(long*)s = (long)GCHandle.ToIntPtr(GCHandle.Alloc(null));
		return s;
	}

	internal static unsafe void CleanupFacetRegistry(_Fac_tidy_reg_t* s)
	{
		// An empty registry returns at once; the argument is not read and is null when called from
		// CleanupFacetRegistryAtExit.
		if (FacetRegistry == null)
			return;
		do
		{
			_Fac_node* facNodePtr = FacetRegistry;
			// The head is advanced before the node is destroyed, so the registry never points at
			// freed memory.
			FacetRegistry = *(_Fac_node**)FacetRegistry;
			DestroyFacetNode(facNodePtr);
			// A registry node is 16 bytes: the next link and the facet pointer.
			ulong num = 16UL;
			delete((void*)facNodePtr, num);
		}
		while (FacetRegistry != null);
	}

	internal static unsafe void* ReleaseFacetNode(_Fac_node* s, uint __unnamed001)
	{
		// The facet is always released.
		DestroyFacetNode(s);
		// Bit 0 of the flag decides whether the node's own 16 bytes are freed; either way s is
		// returned.
		if ((__unnamed001 & 1U) != 0U)
		{
			ulong num = 16UL;
			delete((void*)s, num);
		}
		return (void*)s;
	}

	/// <summary>
	/// The node (next at 0, facet at 8) gives up its facet: the facet's release (vtable slot 2)
	/// returns it once its count reaches zero, and its virtual destructor (slot 0) then deletes it.
	/// </summary>
	internal static unsafe void DestroyFacetNode(_Fac_node* s)
	{
		_Facet_base* facet = ((_Facet_base**)s)[1];
		void** vtable = *(void***)facet;
		_Facet_base* released = ((delegate* unmanaged[Thiscall]<_Facet_base*, _Facet_base*>)vtable[2])(facet);
		// A null result means other references remain, so the facet is left alive.
		if (released != null)
			((delegate* unmanaged[Thiscall]<_Facet_base*, uint, void*>)(*(void***)released)[0])(released, 1U);
	}

	internal static unsafe void RegisterAtexitCleanup()
	{
		// Puts the facet cleanup on the process exit list, so it runs when RunExitCallbacks
		// processes that list.
		_atexit_m((delegate*<void>)(&CleanupFacetRegistryAtExit));
	}

	internal static unsafe void CleanupFacetRegistryAtExit()
	{
		// Adapts CleanupFacetRegistry to the parameterless shape that exit-list entries need.
		CleanupFacetRegistry(null);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ValueType ReadHandleValue()
	{
		// Rebuilds the GCHandle from its raw pointer and returns it boxed; null means no handle
		// exists.
		if (ValueHandle != null)
		{
			IntPtr intPtr = new IntPtr(ValueHandle);
			return (ValueType)GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	/// <summary>
	/// The module lock object, or null when there is none.
	/// </summary>
	[SecurityCritical]
	internal static object GetModuleLock()
	{
		// Unboxes the handle and returns its target, or null when there is no handle.
		ValueType handle = ReadHandleValue();
		return handle != null ? ((GCHandle)handle).Target : null;
	}

	[SecurityCritical]
	internal static unsafe void SetModuleLock(object value)
	{
		// The first call allocates a handle; later calls only retarget the existing one.
		if (ValueHandle == null)
			ValueHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
		else
		{
			GCHandle handle = (GCHandle)ReadHandleValue();
			handle.Target = value;
		}
	}

	[SecurityCritical]
	internal static unsafe void FreeModuleLock()
	{
		// Nothing to free when no handle exists; afterwards the handle is cleared, so
		// HasHandleValue returns false.
		if (ValueHandle == null)
			return;
		((GCHandle)ReadHandleValue()).Free();
		ValueHandle = null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void StoreHandleValue(object value)
	{
		// Clearing the pointer makes SetModuleLock allocate a new handle instead of retargeting
		// one.
		ValueHandle = null;
		SetModuleLock(value);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasHandleValue()
	{
		return GetModuleLock() != null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void IncrementInitDepth()
	{
		// The first caller creates the lock and restarts the count. For example, two list setups
		// leave InitDepth at 2, and the lock goes once both lists have run.
		if (!HasHandleValue())
		{
			StoreHandleValue(new object());
			InitDepth = 0;
		}
		InitDepth++;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void DecrementInitDepth()
	{
		// The lock is freed only when the count returns to 0.
		InitDepth--;
		if (InitDepth != 0)
			return;
		FreeModuleLock();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterModuleLock()
	{
		// Monitor.Enter throws on null, so callers go through TryEnterModuleLock, which checks
		// that the lock exists.
		Monitor.Enter(GetModuleLock());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitModuleLock()
	{
		// Must pair with an earlier EnterModuleLock on the same lock object.
		Monitor.Exit(GetModuleLock());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterModuleLock()
	{
		bool flag = false;
		// Returns false without locking when the lock has not been created yet.
		if (HasHandleValue())
		{
			EnterModuleLock();
			flag = true;
		}
		return flag;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitModuleLock()
	{
		bool flag = false;
		// Returns false when there is no lock to leave.
		if (HasHandleValue())
		{
			ExitModuleLock();
			flag = true;
		}
		return flag;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryIncrementInitDepth()
	{
		// Returns whether the lock exists after counting; IncrementInitDepth creates it when it is
		// missing.
		IncrementInitDepth();
		return HasHandleValue();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseInitDepth()
	{
		// Releases one count taken by TryIncrementInitDepth.
		DecrementInitDepth();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_m()
	{
		int num = 0;
		if (TryIncrementInitDepth())
		{
			// 256 bytes hold 32 entries of 8 bytes, matching the capacity set below.
			IntPtr p1 = Marshal.AllocHGlobal(256);
			__onexitbegin_m = (void**)EncodePointer(p1.ToPointer());
			// begin equal to end means the list is empty.
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32UL;
			// Returns 1 only when the list was set up; _atexit_m then finds a non-null begin.
			num = 1;
		}
		return num;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		if (TryIncrementInitDepth())
		{
			IntPtr p1 = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (void**)EncodePointer(p1.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32UL;
		}
		// Returns 1 whether or not the list was set up.
		return 1;
	}

	/// <summary>
	/// Appends func, encoded, to the process exit list under the module lock, doubling the block
	/// when it is full. Returns -1 when the list or the lock is missing.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int _atexit_m(delegate*<void> func)
	{
		// Registration fails with -1 when there is no lock yet.
		if (!TryEnterModuleLock())
			return -1;
		try
		{
			if (__onexitbegin_m == null)
				return -1;
			void** begin = (void**)DecodePointer(__onexitbegin_m);
			void** end = (void**)DecodePointer(__onexitend_m);
			// The list is full when the number of used entries equals the capacity.
			if ((ulong)(end - begin) == __exit_list_size)
			{
				// The new size in bytes is capacity × 16, twice the entries at 8 bytes each. For
				// example, 32 entries in 256 bytes grow to 512 bytes for 64.
				begin = (void**)Marshal.ReAllocHGlobal((IntPtr)begin, (IntPtr)(long)(__exit_list_size * 16UL)).ToPointer();
				// end is rebuilt from the new begin because the block may have moved; the old
				// count is used before it is doubled.
				end = begin + __exit_list_size;
				__exit_list_size *= 2UL;
				__onexitbegin_m = (void**)EncodePointer(begin);
			}
			*end = EncodePointer(func);
			// Only now is end stored again, after the new entry is in place.
			__onexitend_m = (void**)EncodePointer(end + 1);
			return 0;
		}
		finally
		{
			// Runs on every path, including the -1 return inside the try, so the lock is never
			// left held.
			ExitModuleLock();
		}
	}

	[SecurityCritical]
	internal static unsafe void _exit_callback()
	{
		// Runs the process-wide list.
		RunExitList(ref __onexitbegin_m, ref __onexitend_m);
	}

	[SecurityCritical]
	internal static unsafe void _app_exit_callback()
	{
		// Runs the per-domain list.
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
	}

	/// <summary>
	/// Runs an encoded exit list newest first, frees it, and releases the lock reference taken when
	/// it was set up. A list never set up is left alone.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void RunExitList(ref void** encodedBegin, ref void** encodedEnd)
	{
		if (encodedBegin == null)
			return;
		void** begin = (void**)DecodePointer(encodedBegin);
		// The walk goes backward from end, so entries run in reverse order of registration.
		for (void** entry = (void**)DecodePointer(encodedEnd); entry != begin; )
			((delegate*<void>)DecodePointer(*--entry))();
		// The block is freed only after every entry has run.
		Marshal.FreeHGlobal((IntPtr)begin);
		// Cleared so a second call returns at the null check.
		encodedBegin = null;
		encodedEnd = null;
		// Releases the lock count that the list's setup took, freeing the lock once no lists
		// remain.
		ReleaseInitDepth();
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// The module is taken from a type defined in it.
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		// The pointer value is used as a metadata method token, resolved in this module, and
		// replaced by the method's native entry point.
		IntPtr intPtr = moduleHandle.ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer();
		return (delegate*<void*>)intPtr.ToPointer();
	}
}
