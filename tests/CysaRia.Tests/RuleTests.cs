/*
 * Covers the rules behind the jobs: access-right conversion, the exception filter's range,
 * exit-list order and one-shot running, the module lock's lifetime, uninitializer order and lock
 * release, marshal_context disposal, token moves, and the sizing and comparison helpers. Tests
 * that change module state run in a fresh AppDomain through JobTests.InFreshDomain. Those tests
 * pack their findings into one string, so a single Assert.Equal covers every check and a mismatch
 * shows which part differs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using CysaRia;
using msclr.interop;
using Xunit;

namespace CysaRia.Tests
{
    /// <summary>
    /// The rules, branches and error paths the jobs rest on, one test for each group.
    /// </summary>
    public unsafe class RuleTests
    {
        [Fact]
        public void AccessRightsMapOneToOneAndTheFilterCatchesOnlyRpcCodes()
        {
            Assert.Equal(SolretorAccessRights.Denied, Module1.convert(RpcAccessRightCode.Denied));
            Assert.Equal(SolretorAccessRights.Read, Module1.convert(RpcAccessRightCode.Read));
            // Codes outside the defined ones, here 3 and -1, convert to Denied rather than to any
            // granted right.
            Assert.Equal(SolretorAccessRights.Denied, Module1.convert((RpcAccessRightCode)3));
            Assert.Equal(SolretorAccessRights.Denied, Module1.convert((RpcAccessRightCode)(-1)));

            // The filter returns 1 for codes from 1700 through 1999 and 0 outside that range, as
            // the checks at 1699 and 2000 show.
            Assert.Equal(1, Module1.RpcExceptShouldCatch(1700));
            Assert.Equal(1, Module1.RpcExceptShouldCatch(1999));
            Assert.Equal(0, Module1.RpcExceptShouldCatch(1699));
            Assert.Equal(0, Module1.RpcExceptShouldCatch(2000));
            Assert.Equal(0, Module1.RpcExceptShouldCatch(5));
        }

        private static readonly List<string> ran = new List<string>();
        private static void Oldest() => ran.Add("oldest");
        private static void Middle() => ran.Add("middle");
        private static void Newest() => ran.Add("newest");

        private static void GrowRunAndRunAgain()
        {
            new RpcDataClient().Dispose();
            Module1._atexit_m(&Oldest);
            // Together with Oldest and Newest, this registers 40 functions after the startup
            // entry.
            for (int i = 0; i < 38; i++)
                Module1._atexit_m(&Middle);
            Module1._atexit_m(&Newest);

            // With UnloadRegistrations cleared, OnModuleUnload must run nothing, and the count is
            // captured as "0 ran".
            Module1.UnloadRegistrations = 0;
            Module1.OnModuleUnload(null, EventArgs.Empty);
            string unregistered = ran.Count + " ran";
            // Restoring the registration lets the next call run the whole list newest first; the
            // call after it must find nothing left.
            Module1.UnloadRegistrations = 1;
            Module1.OnModuleUnload(null, EventArgs.Empty);
            Module1.OnModuleUnload(null, EventArgs.Empty);
            // After _exit_callback tears the module down, _atexit_m refuses new entries and
            // returns -1.
            Module1._exit_callback();
            int afterTeardown = Module1._atexit_m(&Newest);
            AppDomain.CurrentDomain.SetData("result", string.Join(" ", unregistered, ran[0], ran.FindAll(name => name == "middle").Count, ran[ran.Count - 1], ran.Count, afterTeardown));
        }

        [Fact]
        public void ExitListsRunNewestFirstOnceAndOnlyWhenRegistered()
        {
            // Reads as: nothing ran while unregistered, Newest ran first, all 38 Middle calls ran,
            // Oldest ran last, 40 calls in all so the later calls ran nothing, and registering
            // after teardown gave -1.
            Assert.Equal("0 ran newest 38 oldest 40 -1", JobTests.InFreshDomain(GrowRunAndRunAgain));
        }

        private static void HoldAndRelease()
        {
            new RpcDataClient().Dispose();
            // The lock exists once the module is loaded; keeping this first reference lets later
            // reads be compared by identity.
            object moduleLock = Module1.GetModuleLock();
            Module1.TryIncrementInitDepth();
            Module1.ReleaseInitDepth();
            bool keptWhileNested = Module1.GetModuleLock() == moduleLock;
            // _app_exit_callback alone must not drop the lock; it stays the same object until
            // _exit_callback releases the last reference.
            Module1._app_exit_callback();
            bool keptWhileReferenced = Module1.GetModuleLock() == moduleLock;
            Module1._exit_callback();
            AppDomain.CurrentDomain.SetData("result", string.Join(" ", moduleLock != null, keptWhileNested, keptWhileReferenced, Module1.GetModuleLock() == null));
        }

        [Fact]
        public void ModuleLockLivesUntilTheLastReferenceIsReleased()
        {
            Assert.Equal("True True True True", JobTests.InFreshDomain(HoldAndRelease));
        }

        private static void UnloadHandlers()
        {
            var order = new List<int>();
            CrtImplementationDetails.ModuleUninitializer uninitializer = CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer;
            MethodInfo unload = typeof(CrtImplementationDetails.ModuleUninitializer).GetMethod("SingletonDomainUnload", BindingFlags.NonPublic | BindingFlags.Instance);
            // Handlers are added as 1 and then 2; the unload runs them newest first and so records
            // "21".
            uninitializer.AddHandler((sender, arguments) => order.Add(1));
            uninitializer.AddHandler((sender, arguments) => order.Add(2));
            // SingletonDomainUnload is private, so it is called through reflection, which wraps
            // any exception in TargetInvocationException.
            unload.Invoke(uninitializer, new object[] { null, EventArgs.Empty });
            uninitializer.Clear();

            uninitializer.AddHandler((sender, arguments) => throw new InvalidOperationException());
            bool threw = false;
            try
            {
                unload.Invoke(uninitializer, new object[] { null, EventArgs.Empty });
            }
            catch (TargetInvocationException)
            {
                threw = true;
            }
            uninitializer.Clear();
            // If the throwing handler had left the uninitializer's lock held, AddHandler on this
            // thread would block and Join would time out after five seconds.
            var later = new Thread(() => uninitializer.AddHandler((sender, arguments) => { }));
            later.Start();
            bool registered = later.Join(5000);
            uninitializer.Clear();
            AppDomain.CurrentDomain.SetData("result", string.Join(" ", string.Concat(order), threw, registered));
        }

        [Fact]
        public void UninitializerRunsNewestFirstAndReleasesItsLockWhenAHandlerThrows()
        {
            // "21" is the newest-first order, then come proof that the throw reached the caller
            // and proof that the lock was free afterwards.
            Assert.Equal("21 True True", JobTests.InFreshDomain(UnloadHandlers));
        }

        [Fact]
        public void MarshalContextDisposesOnlyWhatItCanAndOnlyWhenDisposing()
        {
            char* text;
            var context = new marshal_context();
            var copy = new JobTests.ProbedString(&text, "volume");
            // A plain object is not disposable; the context must skip it and still dispose the
            // copy that follows it.
            context._clean_up_list.AddLast(new object());
            context._clean_up_list.AddLast(copy);
            // Dispose(bool) is not public, so reflection calls it; with disposing false the
            // context must leave the copy alone.
            typeof(marshal_context).GetMethod("Dispose", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(context, new object[] { false });
            Assert.False(copy.Freed);
            context.Dispose();
            Assert.True(copy.Freed);

            // The pointer starts non-null so the assertion shows that the constructor wrote null
            // for a null string; disposing that copy must not fail.
            char* none = (char*)1;
            var nullCopy = new UnicodeStringMarshaler(&none, null);
            Assert.True(none == null);
            nullCopy.Dispose();
        }

        [Fact]
        public void MovedFromTokenLeavesNothingAndTheSectionStaysHeldUntilTheNewTokenIsReleased()
        {
            SolretorHsaMwRpcClient.CriticalSection section;
            SolretorHsaMwRpcClient.CriticalSectionToken from, to;
            Module1.InitCriticalSectionWrapper(&section);
            Module1.AcquireCriticalToken(&from, (_RTL_CRITICAL_SECTION*)&section);
            Module1.MoveCriticalToken(&to, &from);
            // After the move the source token owns nothing, so releasing it must leave the section
            // held by the destination.
            Module1.ReleaseCriticalToken(&from);
            Thread other = JobTests.EnterOnOtherThread((IntPtr)(&section));
            // The other thread must still be blocked after 300 milliseconds, then enter once the
            // destination token is released.
            Assert.False(other.Join(300));
            Module1.ReleaseCriticalToken(&to);
            Assert.True(other.Join(5000));
            Module1.DestroyCriticalSectionWrapper(&section);
        }

        private static readonly List<int> destroyed = new List<int>();
        private static void Destroy(void* element) => destroyed.Add(*(int*)element);

        [Fact]
        public void LibraryHelpersSaturateNormaliseTieLeftAndDestroyLastFirst()
        {
            // Counts too large for the element size yield null instead of a wrapped, too-small
            // allocation; 2^63+1 two-byte chars already need more than 2^64 bytes.
            Assert.True(Module1.AllocateCharArray(null, (1UL << 63) + 1) == null);
            Assert.True(Module1.AllocateJe(null, (1UL << 61) + 1) == null);
            Assert.True(Module1.AllocateJx(null, 768614336404564651UL) == null);
            // For the same counts the size helpers saturate at ulong.MaxValue rather than
            // wrapping.
            Assert.Equal(ulong.MaxValue, Module1.ScaledSize((1UL << 63) + 1));
            Assert.Equal(ulong.MaxValue, Module1.ScaledJwSize((1UL << 61) + 1));
            Assert.Equal(ulong.MaxValue, Module1.ScaledJxSize(768614336404564651UL));
            // A zero count also gives null rather than a zero-length block.
            Assert.True(Module1.AllocateCharArray(null, 0) == null);
            Assert.True(Module1.AllocateSByteArray(null, 0) == null);
            Assert.True(Module1.AllocateBytesChecked(0) == null);

            // Besides these fixed results, the loop requires both mode functions to agree on every
            // value from 0 through 15.
            Assert.Equal(6, Module1.ComputeOpenMode(0));
            Assert.Equal(2, Module1.ComputeOpenMode(1));
            Assert.Equal(0, Module1.ComputeOpenMode(3));
            Assert.Equal(30, Module1.ComputeOpenMode(12));
            for (int mode = 0; mode < 16; mode++)
                Assert.Equal(Module1.ComputeOpenMode(mode), Module1.ComputeOpenModeAlt(mode));

            int end = -1, letter = 'a';
            ushort wideEnd = ushort.MaxValue, wideLetter = 'a';
            // -1, and ushort.MaxValue in the wide form, map to 0, while an ordinary character such
            // as 'a' passes through unchanged.
            Assert.Equal(0, Module1.NormalizeMeta(&end));
            Assert.Equal('a', Module1.NormalizeMeta(&letter));
            Assert.Equal(0, Module1.MetaToUShort(&wideEnd));
            Assert.Equal('a', Module1.MetaToUShort(&wideLetter));

            ulong left = 7, right = 7, larger = 9;
            char* leftText = (char*)8, rightText = (char*)8;
            sbyte* leftBytes = (sbyte*)8, rightBytes = (sbyte*)8;
            // On equal values both Max and Min return the left pointer; the right one is returned
            // only when it is strictly larger or smaller, as the 7 and 9 checks show.
            Assert.True(Module1.MaxULongPtr(&left, &right) == &left);
            Assert.True(Module1.MinULongPtr(&left, &right) == &left);
            Assert.True(Module1.MaxCharPtrPtr(&leftText, &rightText) == &leftText);
            Assert.True(Module1.MaxSBytePtrPtr(&leftBytes, &rightBytes) == &leftBytes);
            Assert.True(Module1.MaxULongPtr(&left, &larger) == &larger);
            Assert.True(Module1.MinULongPtr(&larger, &left) == &left);

            int* elements = stackalloc int[] { 1, 2, 3 };
            // The destructor is called once per element from last to first, so elements 1, 2 and 3
            // are recorded as 3, 2, 1.
            Module1.__ehvec_dtor(elements, sizeof(int), 3, &Destroy);
            Assert.Equal(new[] { 3, 2, 1 }, destroyed);
        }
    }
}
