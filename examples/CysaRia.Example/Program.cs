/*
 * Each using statement disposes its client as soon as its line is printed, so the three clients in
 * using blocks are gone before the last two are made, and those two are only constructed and
 * dropped.
 */
using System;
using CysaRia;

// Makes each of the library's clients and disposes those that are disposable.
internal static class Program
{
    private static void Main()
    {
        using (new RpcDataClient())
            Console.WriteLine("RpcDataClient: made and disposed");
        using (new RpcEventClient())
            Console.WriteLine("RpcEventClient: made and disposed");
        using (new RpcReadOnlyClient())
            Console.WriteLine("RpcReadOnlyClient: made and disposed");
        new RpcActionClient();
        Console.WriteLine("RpcActionClient: made");
        new RpcVolatileDataClient();
        Console.WriteLine("RpcVolatileDataClient: made");
    }
}
