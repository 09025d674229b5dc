/*
 * Gives managed code an opaque 16-byte exception_ptr and two static helpers that pass raw pointers
 * to Module1's routines for copying one exception_ptr into another and destroying one.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct exception_ptr
    {
        private long value;

        [SpecialName]
        public static unsafe void CopyExceptionPtr(exception_ptr* target, exception_ptr* source) => Module1.__ExceptionPtrCopy((void*) target, (void*) source);

        [SpecialName]
        public static unsafe void DestroyExceptionPtr(exception_ptr* target) => Module1.__ExceptionPtrDestroy((void*) target);
    }
}
