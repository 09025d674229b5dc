/*
 * Managed wrappers that own native RPC state, plus the runtime support and fixed-size native
 * layouts they rest on. RpcDataClient and RpcEventClient each allocate one 8-byte native slot in
 * their constructor and zero it. On explicit Dispose they free any binding handle in that slot
 * before deleting the slot, so the handle is never left without a place that refers to it.
 * marshal_context keeps a list of marshaling helpers and disposes the disposable ones when it is
 * disposed, and UnicodeStringMarshaler copies a string into global memory for a native char
 * pointer. ModuleUninitializer is a lock-guarded stack of handlers that run when the application
 * domain unloads or the process exits, and the structs at the end are opaque blocks whose only
 * visible property is their byte size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

namespace CysaRia
{
    /// <summary>
    /// Holds no state and has no behavior beyond construction; it does not implement IDisposable,
    /// so there is nothing to release.
    /// </summary>
    public sealed class RpcActionClient
    {
        public RpcActionClient()
        {
        }
    }
}
namespace msclr.interop
{
    /// <summary>
    /// Common base of UnmanagedBuffer and UnicodeStringMarshaler; it carries no instance data, only
    /// the shared static flag below.
    /// </summary>
    internal class context_node_base
    {
        public context_node_base()
        {
        }

        /// <summary>
        /// One static value shared by every derived helper, set to true once when the type
        /// initializes.
        /// </summary>
        public static bool _Needs_Context = true;
    }
    /// <summary>
    /// Ties the lifetime of marshaling results to one object: helpers added to _clean_up_list stay
    /// alive until the context is disposed, so the native pointers they handed out remain usable
    /// for that span.
    /// </summary>
    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// Kept in insertion order and may hold any object; CleanUp releases only those that
        /// implement IDisposable and skips the rest.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        private void CleanUp()
        {
            IDisposable disposable;
            LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
            // Checking MoveNext before entering the do loop makes an empty list skip the body
            // entirely; entries stay in the list after they are disposed.
            if (enumerator.MoveNext())
            {
                do
                {
                    // The as-cast yields null for entries that are not IDisposable, and the null
                    // check skips them instead of throwing.
                    disposable = enumerator.Current as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                while (enumerator.MoveNext());
            }
        }

        /// <summary>
        /// Only the disposing path releases the listed helpers; with disposing false nothing runs,
        /// so a call from the finalizer path never touches other managed objects.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CleanUp();
                return;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after a full cleanup keeps the runtime from queuing this
            // object for finalization as well.
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Owns a raw sbyte pointer to a native array and hands it to Module1.DeleteArray when
    /// disposed.
    /// </summary>
    internal class UnmanagedBuffer : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void FreeBuffer()
        {
            Module1.DeleteArray(_ptr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Module1.DeleteArray(_ptr);
                return;
            }
            else
            {
                FreeBuffer();
                return;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Copies a managed string into a newly allocated block of UTF-16 global memory and gives the
    /// caller a char pointer into it. The pointer stays valid until this object is disposed.
    /// </summary>
    internal class UnicodeStringMarshaler : context_node_base, IDisposable
    {
        /// <summary>
        /// Handle of the global-memory copy; IntPtr.Zero means no block is held.
        /// </summary>
        private IntPtr _ip;

        /// <summary>
        /// _to_object must point to writable storage for one char pointer, and the pointer written
        /// there lives only as long as this object.
        /// </summary>
        public unsafe UnicodeStringMarshaler(char** _to_object, string _from_object)
        {
            // StringToHGlobalUni returns a null-terminated copy, and a null string gives
            // IntPtr.Zero. For "ab" the block holds 'a', 'b' and a terminating zero char, six
            // bytes in all. A null source leaves *_to_object as a null pointer.
            _ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*) _ip.ToPointer();
        }

        /// <summary>
        /// The zero check makes release a no-op for a null source string or a string already
        /// freed.
        /// </summary>
        private void FreeString()
        {
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
                _ip = IntPtr.Zero;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call FreeString, so the block is released the same way whether
            // disposal was explicit or not.
            if (disposing)
            {
                FreeString();
                return;
            }
            else
            {
                FreeString();
                return;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
namespace CysaRia
{
    public sealed partial class RpcDataClient : IDisposable
    {
        /// <summary>
        /// Native slot owned by this instance from construction until ReleaseSession deletes it and
        /// sets the field to null. The value stored in the slot is what CloseSession passes to
        /// RpcBindingFree.
        /// </summary>
        private unsafe void** mRpcSessionContext;

        /// <summary>
        /// Frees only the binding handle; unlike ReleaseSession it leaves the slot allocated and
        /// the field unchanged.
        /// </summary>
        private void CallOnDispose()
        {
            CloseSession();
        }

        /// <summary>
        /// The slot holds the RPC binding handle of the open session; freeing it also zeroes the
        /// slot. An empty or missing slot is left alone.
        /// </summary>
        private unsafe void CloseSession()
        {
            void** context = mRpcSessionContext;
            if (context != null && *context != null)
            {
                Module1.RpcBindingFree(context);
            }
        }

        /// <summary>
        /// Allocates eight bytes with Module1.@new and writes zero through a long pointer, so the
        /// first CloseSession finds an empty slot and skips RpcBindingFree. If the allocation
        /// returns null, the field stays null and every release step checks for that before
        /// dereferencing.
        /// </summary>
        public unsafe RpcDataClient()
        {
            void** context = (void**) Module1.@new(8ul);
            if (context != null)
            {
                *(long*) context = 0L;
            }
            mRpcSessionContext = context;
        }

        /// <summary>
        /// Order matters: the handle is freed while the slot still exists, and only then is the
        /// slot deleted. Reversing the steps would lose the only reference to the handle. Nulling
        /// the field makes a second call skip both steps.
        /// </summary>
        private unsafe void ReleaseSession()
        {
            CloseSession();
            // A null context means the constructor's allocation returned null or the slot is
            // already freed, so there is nothing to free.
            void** context = mRpcSessionContext;
            if (context != null)
            {
                // The size given here is the same eight bytes passed to @new in the constructor.
                Module1.delete(context, 8ul);
                mRpcSessionContext = null;
            }
        }

        /// <summary>
        /// With disposing false nothing is released, so the slot and any handle in it are freed
        /// only through an explicit Dispose call.
        /// </summary>
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseSession();
                return;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    public sealed class RpcVolatileDataClient
    {
        public RpcVolatileDataClient()
        {
        }
    }
    public sealed partial class RpcEventClient : IDisposable
    {
        /// <summary>
        /// Same scheme as RpcDataClient's session field: an eight-byte native slot, zeroed at
        /// construction, holding a binding handle until CloseEvents frees it.
        /// </summary>
        private unsafe void** mRpcEventContext;

        /// <summary>
        /// Releases the handle but keeps the slot; ReleaseEvents is the only member that deletes
        /// the slot.
        /// </summary>
        private void CallOnDispose()
        {
            CloseEvents();
        }

        /// <summary>
        /// Frees the binding handle of the open events, which zeroes the slot; an empty or missing
        /// slot is left alone.
        /// </summary>
        private unsafe void CloseEvents()
        {
            void** context = mRpcEventContext;
            if (context != null && *context != null)
            {
                Module1.RpcBindingFree(context);
            }
        }

        /// <summary>
        /// A null allocation leaves mRpcEventContext null, and both CloseEvents and ReleaseEvents
        /// check for that before reading through it.
        /// </summary>
        public unsafe RpcEventClient()
        {
            void** context = (void**) Module1.@new(8ul);
            if (context != null)
            {
                *(long*) context = 0L;
            }
            mRpcEventContext = context;
        }

        /// <summary>
        /// Frees the handle before deleting the slot that holds it, then nulls the field so that a
        /// repeated call does nothing.
        /// </summary>
        private unsafe void ReleaseEvents()
        {
            CloseEvents();
            void** context = mRpcEventContext;
            if (context != null)
            {
                Module1.delete(context, 8ul);
                mRpcEventContext = null;
            }
        }

        /// <summary>
        /// A false flag is ignored; native state goes away only on an explicit Dispose.
        /// </summary>
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseEvents();
                return;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Implements IDisposable with empty release members, so disposing it only suppresses
    /// finalization.
    /// </summary>
    public sealed class RpcReadOnlyClient : IDisposable
    {
        public RpcReadOnlyClient()
        {
        }

        private void ReleaseClient()
        {
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
namespace CrtImplementationDetails
{
    /// <summary>
    /// Process-wide stack of cleanup handlers. Because a Stack enumerates from the top, handlers
    /// pushed as A then B run as B then A when the domain unloads or the process exits.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        /// <summary>
        /// Guards the stack in both AddHandler and SingletonDomainUnload, so registration and the
        /// unload pass never overlap.
        /// </summary>
        private static object @lock;
        /// <summary>
        /// The single instance; the constructor is private and only the static constructor creates
        /// it.
        /// </summary>
        internal static ModuleUninitializer _ModuleUninitializer;

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            // Marks the following try as a constrained execution region, so its finally block,
            // which releases the lock, is prepared ahead of time.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // The ref overload sets lockTaken together with acquiring the lock, so the finally
                // knows exactly whether there is a lock to release, even if an exception
                // interrupts Enter.
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the handler ahead of time for use in a constrained execution region, so
                // that work is not left until the unload pass invokes it.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        /// <summary>
        /// Runs once, on first use of the type. The lock is created before the instance because the
        /// instance constructor subscribes a handler that takes that lock.
        /// </summary>
        [SecurityCritical]
        static ModuleUninitializer()
        {
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        /// <summary>
        /// Subscribes one delegate to both DomainUnload and ProcessExit, so the registered handlers
        /// run for whichever event fires. The stack is not emptied after a pass, so each event that
        /// fires runs every handler again.
        /// </summary>
        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler handler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        /// <summary>
        /// Invokes each registered handler under the lock, passing on the event's source and
        /// arguments. The inner finally disposes the enumerator if it is disposable, and the outer
        /// finally releases the lock only when it was taken. If a handler throws, the pass stops
        /// and the handlers below it in the stack are not called.
        /// </summary>
        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            IEnumerator enumerator;
            IDisposable disposable;
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                enumerator = GetEnumerator();
                try
                {
                    // Each entry is cast to EventHandler; AddHandler pushes only EventHandler
                    // values, so the cast holds for everything added through it.
                    while (enumerator.MoveNext())
                    {
                        ((EventHandler) enumerator.Current).Invoke(source, arguments);
                    }
                }
                finally
                {
                    disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }
    }
    /// <summary>
    /// Carries no data of its own; the protected constructor lets Serializable instances be rebuilt
    /// from serialized state.
    /// </summary>
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : Exception
    {
        protected OpenMPWithMultipleAppdomainsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
          base(info, context)
        {
        }

        public OpenMPWithMultipleAppdomainsException()
        {
        }
    }
    /// <summary>
    /// Declared in order, so NotStarted is 0, Started is 1 and Finished is 2; a zeroed field reads
    /// as NotStarted.
    /// </summary>
    internal enum Progress
    {
        NotStarted,
        Started,
        Finished
    }
    /// <summary>
    /// Holds the GCHandle of the message a failed module load reports.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LanguageSupport
    {
        private long value;
    }
    /// <summary>
    /// Carries a message and, through the second constructor, the exception that caused the
    /// failure.
    /// </summary>
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message)
        {
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// A failure while undoing a failed load: keeps the exception that started it as the inner
    /// exception and the later one as NestedException.
    /// </summary>
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public Exception NestedException { get; }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }
    }
    /// <summary>
    /// Its Module is this module.
    /// </summary>
    internal class ThisModule
    {
    }
}

/// <summary>
/// Values follow declaration order, 0 to 2, so a field that has never been set reads as
/// uninitialized.
/// </summary>
internal enum __scrt_native_startup_state
{
    uninitialized,
    initializing,
    initialized
}

/// <summary>
/// The access-right code as it comes over the wire.
/// </summary>
internal enum RpcAccessRightCode
{
    /// <summary>
    /// Denied is 0, Read is 1 and ReadAndWrite is 2, so a zero-initialized value means Denied.
    /// </summary>
    Denied,
    Read,
    ReadAndWrite
}

/// <summary>
/// Opaque 35-byte native block. The single private field is never read, and the Size value, not the
/// field, sets the byte count. UnsafeValueType marks the type as holding an unmanaged array.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 35)]
[UnsafeValueType]
unsafe struct NativeBlock35
{
    private long value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 36)]
unsafe struct NativeBlock36A
{
    private long value;
}

/// <summary>
/// NativeBlock37 through NativeBlock93 below follow the same pattern and differ only in their Size;
/// each name's number matches that size.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 37)]
[UnsafeValueType]
unsafe struct NativeBlock37
{
    private long value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 38)]
unsafe struct NativeBlock38
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 39)]
[UnsafeValueType]
unsafe struct NativeBlock39
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[UnsafeValueType]
unsafe struct NativeBlock40
{
    private long value;
}

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 41)]
unsafe struct NativeBlock41
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 42)]
[UnsafeValueType]
unsafe struct NativeBlock42
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 43)]
[UnsafeValueType]
[NativeCppClass]
unsafe struct NativeBlock43
{
    private long value;
}

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
unsafe struct NativeBlock44
{
    private long value;
}

[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 47)]
[NativeCppClass]
unsafe struct NativeBlock47
{
    private long value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 49)]
unsafe struct NativeBlock49
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 50)]
[NativeCppClass]
[UnsafeValueType]
unsafe struct NativeBlock50
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 51)]
[UnsafeValueType]
unsafe struct NativeBlock51
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 52)]
[UnsafeValueType]
unsafe struct NativeBlock52A
{
    private long value;
}

[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 54)]
[NativeCppClass]
unsafe struct NativeBlock54
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 56)]
[UnsafeValueType]
unsafe struct NativeBlock56
{
    private long value;
}

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 60)]
unsafe struct NativeBlock60
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 62)]
[UnsafeValueType]
unsafe struct NativeBlock62
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
[UnsafeValueType]
unsafe struct NativeBlock64
{
    private long value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 66)]
unsafe struct NativeBlock66
{
    private long value;
}

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 67)]
unsafe struct NativeBlock67
{
    private long value;
}

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 68)]
unsafe struct NativeBlock68
{
    private long value;
}

[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 69)]
[NativeCppClass]
unsafe struct NativeBlock69
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 70)]
[NativeCppClass]
[UnsafeValueType]
unsafe struct NativeBlock70
{
    private long value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 85)]
unsafe struct NativeBlock85
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 88)]
[UnsafeValueType]
unsafe struct NativeBlock88
{
    private long value;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 90)]
unsafe struct NativeBlock90
{
    private long value;
}

[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 91)]
[NativeCppClass]
unsafe struct NativeBlock91
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 93)]
[UnsafeValueType]
unsafe struct NativeBlock93
{
    private long value;
}

/// <summary>
/// The int-field blocks from here to NativeBlock84 have 4-byte rather than 8-byte alignment. The
/// name still gives the size, and the A and B suffixes distinguish blocks of equal size, such as
/// the two 20-byte ones.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
unsafe struct NativeBlock20A
{
    private int value;
}

[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
unsafe struct NativeBlock28A
{
    private int value;
}

[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
unsafe struct NativeBlock44A
{
    private int value;
}

[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
unsafe struct NativeBlock20B
{
    private int value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
unsafe struct NativeBlock28B
{
    private int value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
unsafe struct NativeBlock36B
{
    private int value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
unsafe struct NativeBlock44B
{
    private int value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 52)]
unsafe struct NativeBlock52B
{
    private int value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 76)]
unsafe struct NativeBlock76
{
    private int value;
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
unsafe struct NativeBlock12
{
    private int value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 84)]
unsafe struct NativeBlock84
{
    private int value;
}

/// <summary>
/// A 64-byte record with a nested 32-byte parameter block; neither exposes any field to managed
/// code.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct EHExceptionRecord
{
    private long value;

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    [CLSCompliant(false)]
    public struct EHParameters
    {
        private long value;
    }
}

/// <summary>
/// A distinct 4-byte type. Being separate structs, a pointer to one of these handle types cannot be
/// passed where another is expected without a cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HDC__
{
    private int value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HINSTANCE__
{
    private int value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HWND__
{
    private int value;
}

/// <summary>
/// Eight bytes each, the width of the vtable pointer that begins a COM interface object.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICLRRuntimeHost
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ICorRuntimeHost
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IUnknown
{
    private long value;
}

/// <summary>
/// Explicit layout with one field at offset 0, so any members laid over it share the same 8 bytes,
/// as in a union.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
[NativeCppClass]
internal struct _CLIENT_CALL_RETURN
{
    [FieldOffset(0)]
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _Collvec
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct _Ctypevec
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 44)]
[UnsafeValueType]
[NativeCppClass]
internal struct _Cvtvec
{
    private int value;
}

/// <summary>
/// A 16-byte descriptor holding four nested 4-byte explicit-layout types. Each of those has a
/// 4-byte padding struct whose Size exceeds its short field.
/// </summary>
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _EVENT_DATA_DESCRIPTOR
{
    private long value;

    [StructLayout(LayoutKind.Explicit, Size = 4)]
    [NativeCppClass]
    internal struct EventDataValueA
    {
        [FieldOffset(0)]
        private int value;

        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct EventDataValueAPadding
        {
            private short value;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 4)]
    [NativeCppClass]
    internal struct EventDataValueB
    {
        [FieldOffset(0)]
        private int value;

        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct EventDataValueBPadding
        {
            private short value;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 4)]
    [NativeCppClass]
    internal struct EventDataValueC
    {
        [FieldOffset(0)]
        private int value;

        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct EventDataValueCPadding
        {
            private short value;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 4)]
    [NativeCppClass]
    internal struct EventDataValueD
    {
        [FieldOffset(0)]
        private int value;

        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct EventDataValueDPadding
        {
            private short value;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct _EVENT_DESCRIPTOR
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
    private long value;
}

/// <summary>
/// Sixteen bytes, the size of a GUID; the int field gives it 4-byte alignment.
/// </summary>
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _GUID
{
    private int value;
}

/// <summary>
/// Fixed sizes of 152 and 400 bytes for the stub descriptor and stub message used by the RPC
/// client.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 152)]
internal struct _MIDL_STUB_DESC
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 400)]
[NativeCppClass]
internal struct _MIDL_STUB_MESSAGE
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Mbstatet
{
    private int value;
}

[StructLayout(LayoutKind.Sequential, Size = 96)]
[NativeCppClass]
[UnsafeValueType]
internal struct _RPC_CLIENT_INTERFACE
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct _RPC_MESSAGE
{
    private long value;
}

/// <summary>
/// Forty bytes, the same size as CriticalSection in SolretorHsaMwRpcClient.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct _RTL_CRITICAL_SECTION
{
    private long value;
}

/// <summary>
/// The procedure and type format tables are 2-byte-aligned blocks of 492 and 150 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 492)]
[UnsafeValueType]
[NativeCppClass]
internal struct _SolretorMwRpcIfc_MIDL_PROC_FORMAT_STRING
{
    private short value;
}

[StructLayout(LayoutKind.Sequential, Size = 150)]
[NativeCppClass]
[UnsafeValueType]
internal struct _SolretorMwRpcIfc_MIDL_TYPE_FORMAT_STRING
{
    private short value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _SECURITY_ATTRIBUTES
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct _TP_CALLBACK_ENVIRON_V3
{
    private long value;
}

/// <summary>
/// RpcConnectionHolder, FacetHolder and HandleHolder are each a single 8-byte block.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RpcConnectionHolder
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FacetHolder
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct HandleHolder
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Container_base12
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Iterator_base12
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct jb
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct je
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct jo
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ju
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kd
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kf
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct go
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct gq
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct js
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kg
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kh
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct jm
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct jn
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct jq
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct FindLastResult
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _Fac_node
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct __std_exception_data
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct SlotArray
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct jv
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct jz
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct jx
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct jj
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct dh
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct dx
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct el
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct fy
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct fz
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct gp
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct jc
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct jd
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct jp
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct jt
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct jw
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct ka
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct kb
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct kc
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct ke
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct km
{
    private byte value;
}

/// <summary>
/// Size 1 is the smallest size a C++ object can have, so these blocks carry nothing that managed
/// code reads; they exist as distinct types.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Container_base0
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Iterator_base0
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Not_a_node_tag
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _One_then_variadic_args_t
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Zero_then_variadic_args_t
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Trivially_copyable_ptr_iterator_tag
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _General_ptr_iterator_tag
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Unused_parameter
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct random_access_iterator_tag
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Fac_tidy_reg_t
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Facet_base
{
    private byte value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct ed
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct ex
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct ey
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct fd
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct fe
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct fa
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct fg
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 88)]
internal struct fb
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 88)]
internal struct fh
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct fk
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct fl
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct fo
{
    private long value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct fp
{
    private long value;
}

/// <summary>
/// A 72-byte block; nothing in it is reachable from managed code.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct ios_base
{
    private long value;
}

/// <summary>
/// Four bytes with 4-byte alignment.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _Lockit
{
    private int value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _s__ThrowInfo
{
    private int value;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct fs
{
    private long value;

    [NativeCppClass]
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct _Bxty
    {
        [FieldOffset(0)]
        private long value;
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct ft
{
    private long value;

    [NativeCppClass]
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct _Bxty
    {
        [FieldOffset(0)]
        private long value;
    }
}

/// <summary>
/// Sixteen bytes, with nested id, facet and _Locimp blocks of 8, 16 and 64 bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct locale
{
    private long value;

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct id
    {
        private long value;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct facet
    {
        private long value;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    internal struct _Locimp
    {
        private long value;
    }
}

namespace SolretorHsaMwRpcClient
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CriticalSectionToken
    {
        private long value;
    }

    /// <summary>
    /// Forty bytes, matching _RTL_CRITICAL_SECTION, beside an 8-byte token.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct CriticalSection
    {
        private long value;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RpcConnection
    {
        private long value;
    }
}

namespace SolretorMwRpcClient
{
    /// <summary>
    /// All three exception blocks in this namespace are 24 bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct RpcClientExceptionBase
    {
        private long value;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct RpcConnectivityException
    {
        private long value;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct RpcServerException
    {
        private long value;
    }
}

namespace msclr.interop.details
{
    /// <summary>
    /// Size 8 although its only field is one byte: the Size value, not the field, sets the block
    /// length.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct HandleSlot
    {
        private sbyte value;
    }
}
