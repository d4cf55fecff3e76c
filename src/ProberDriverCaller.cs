using System;
using System.Threading;

namespace Agilent.B1500.Test.Bench.Utilities
{
    /// <summary>
    /// Console entry point that runs one prober driver and reports its outcome only through the
    /// exit code and the text written to the console.
    /// </summary>
    class ProberDriverCaller
    {
        // return values 
        // 0 : normal
        // 1 : UserBreakOccurred : User clicked 'Stop' button
        // 2 : NoArgs : No driver path was found in the arguments.
        // 3 : NoResponse : Couldn't get driver response
        // 4 : Other Error
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                IterationExecutable ie = new IterationExecutable();
                IterationExecutableResponse response = null;

                if (args.Length != 1)
                {
                    Console.WriteLine("Usage: callProberDvr.exe <driverPath> (# of args: {0})", args.Length);
                    Environment.Exit(2);
                }

                ie.Path = args[0];
                ie.Start();
                // This call blocks until the driver exits.
                ie.WaitForExit(Timeout.Infinite, out response);

                if (response == null)
                {
                    Environment.Exit(3);
                }

                if (response.Breaking) 
                    Environment.ExitCode = 1;
                else
                    Environment.ExitCode = 0;
                // The exit code is set but the process keeps running so the driver's answer is
                // still printed.
                Console.WriteLine(response.Target);
            }
            catch (Exception e)
            {
                Console.WriteLine("{0}", e.Message);
                if (e.InnerException != null)
                    Console.WriteLine("{0}", e.InnerException.Message);
                // Inner exception message is printed too because the outer one alone may not say
                // what failed.
                Environment.Exit(4);
            }
        }
    }
}
