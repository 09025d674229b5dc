/*
 * Tests each client class and the module's support routines with xUnit facts, built on three
 * helpers that RuleTests also uses. Slot reads a private pointer field through emitted IL.
 * InFreshDomain runs a static callback in a throwaway AppDomain and returns the callback's
 * "result" data. EnterOnOtherThread probes a critical section from a second thread. Tests that
 * tear the module down or fill static lists go through InFreshDomain, because each domain has its
 * own static fields, so the module and the lists start fresh there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using CysaRia;
using msclr.interop;
using Xunit;

namespace CysaRia.Tests
{
    /// <summary>
    /// One test for each job, through the library's own code as the module joins it.
    /// </summary>
    public unsafe class JobTests
    {
        /// <summary>
        /// Reads a client's private slot pointer; Mono's reflection reads pointer fields as null.
        /// </summary>
        internal static void** Slot(object client, string field)
        {
            // The final argument skips visibility checks, so the emitted body can load a private
            // field of the client's type; it takes the client as object and returns the field as
            // IntPtr.
            var read = new DynamicMethod(field, typeof(IntPtr), new[] { typeof(object) }, typeof(JobTests).Module, true);
            ILGenerator il = read.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldfld, client.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance));
            il.Emit(OpCodes.Ret);
            // Invoke boxes the loaded pointer as an IntPtr, which is unboxed and cast back to the
            // slot pointer type.
            return (void**)(IntPtr)read.Invoke(null, new[] { client });
        }

        /// <summary>
        /// Runs the callback in a new AppDomain, so tearing the module down there leaves this one
        /// alone, and returns what the callback stored under "result".
        /// </summary>
        internal static object InFreshDomain(CrossAppDomainDelegate callback)
        {
            // The new domain copies this domain's setup so it loads the same assemblies, but it
            // gets its own static fields, including the module's state.
            AppDomain domain = AppDomain.CreateDomain("fresh", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(callback);
                // The result is read before the finally block unloads the domain, so it must be a
                // value that crosses domains, such as the strings the callbacks store.
                return domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Starts a thread that enters and leaves the section.
        /// </summary>
        internal static Thread EnterOnOtherThread(IntPtr section)
        {
            var thread = new Thread(() =>
            {
                Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)section);
                Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)section);
            });
            // The thread is returned unjoined so the caller picks the timeout: a timely Join shows
            // the section was free, and a timed-out Join shows it is still held.
            thread.Start();
            return thread;
        }

        [Fact]
        public void DataClientStartsWithNoSessionAndDisposesWithNoneOpen()
        {
            var client = new RpcDataClient();
            void** slot = Slot(client, "mRpcSessionContext");
            // The field must hold a pointer to a slot, and that slot must start empty, so a new
            // client has nothing open.
            Assert.True(slot != null && *slot == null);
            // An open session would be freed through RPCRT4, which is not here: Dispose must skip it.
            client.Dispose();
            client.Dispose();
        }

        [Fact]
        public void EventClientStartsWithNoEventsAndDisposesWithNoneOpen()
        {
            var client = new RpcEventClient();
            void** slot = Slot(client, "mRpcEventContext");
            Assert.True(slot != null && *slot == null);
            client.Dispose();
            client.Dispose();
        }

        [Fact]
        public void StatelessClientsAreMadeAndDisposed()
        {
            Assert.NotNull(new RpcActionClient());
            Assert.NotNull(new RpcVolatileDataClient());
            new RpcReadOnlyClient().Dispose();
        }

        [Fact]
        public void FirstUseLoadsTheModule()
        {
            // Creating and disposing any client is enough to run the module's startup in this
            // domain; the assertions read the state that startup leaves.
            new RpcDataClient().Dispose();
            Assert.True(Module1.IsStartupComplete());
            Assert.True(Module1.HasHandleValue());
            Assert.Equal(1, Module1.UnloadRegistrations);
            // The exit list is kept as encoded begin and end pointers; decoding both and
            // subtracting gives its entry count, which is 1 after startup alone.
            Assert.Equal(1, (void**)Module1.DecodePointer(Module1.__onexitend_m) - (void**)Module1.DecodePointer(Module1.__onexitbegin_m));
            // Startup must also have added OnModuleUnload to the uninitializer's handlers; the
            // unload tests call that handler directly to run the exit list.
            Assert.Contains(CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.Cast<EventHandler>(), handler => handler.Method.Name == nameof(Module1.OnModuleUnload));
        }

        private static readonly List<int> ran = new List<int>();
        private static void First() => ran.Add(1);
        private static void Second() => ran.Add(2);

        private static void UnloadTwice()
        {
            new RpcEventClient().Dispose();
            Module1._atexit_m(&First);
            Module1._atexit_m(&Second);
            Module1.OnModuleUnload(null, EventArgs.Empty);
            // The second unload must find nothing left to run, so each number appears only once.
            Module1.OnModuleUnload(null, EventArgs.Empty);
            AppDomain.CurrentDomain.SetData("result", string.Join(",", ran));
        }

        [Fact]
        public void UnloadRunsTheExitListNewestFirstOnce()
        {
            // Second was registered last and so runs first; "2,1" also shows that neither function
            // ran twice.
            Assert.Equal("2,1", InFreshDomain(UnloadTwice));
        }

        internal sealed class ProbedString : UnicodeStringMarshaler
        {
            /// <summary>
            /// Holds the flag passed to the latest Dispose(bool) call, so a test can tell a real
            /// dispose from a call with false.
            /// </summary>
            public bool Freed;

            public ProbedString(char** to, string from) : base(to, from)
            {
            }

            protected override void Dispose(bool disposing)
            {
                Freed = disposing;
                base.Dispose(disposing);
            }
        }

        [Fact]
        public void MarshalContextFreesTheCopyItOwns()
        {
            char* text;
            var context = new marshal_context();
            // The constructor copies the string and stores the copy's address in text, which the
            // next assertion reads back.
            var copy = new ProbedString(&text, "volume");
            // Adding the copy to the clean-up list hands it to the context, whose Dispose must
            // then free it.
            context._clean_up_list.AddLast(copy);
            Assert.Equal("volume", new string(text));
            context.Dispose();
            Assert.True(copy.Freed);
            context.Dispose();
        }

        [Fact]
        public void RpcSupportConvertsFiltersAllocatesAndLocks()
        {
            Assert.Equal(SolretorAccessRights.ReadAndWrite, Module1.convert(RpcAccessRightCode.ReadAndWrite));
            Assert.Equal(1, Module1.RpcExceptShouldCatch(1722));

            byte* block = (byte*)Module1.MIDL_user_allocate(64);
            Assert.True(block != null);
            // Writing the last of the 64 bytes checks that the whole requested size is usable.
            block[63] = 1;
            Module1.MIDL_user_free(block);

            SolretorHsaMwRpcClient.CriticalSection section;
            SolretorHsaMwRpcClient.CriticalSectionToken token;
            Module1.InitCriticalSectionWrapper(&section);
            // The token holds the section from here until ReleaseCriticalToken.
            Module1.AcquireCriticalToken(&token, (_RTL_CRITICAL_SECTION*)&section);
            Module1.ReleaseCriticalToken(&token);
            // The other thread can enter only if the token released the section; Join gives it up
            // to five seconds.
            Assert.True(EnterOnOtherThread((IntPtr)(&section)).Join(5000));
            Module1.DestroyCriticalSectionWrapper(&section);
        }
    }
}
