using System.Diagnostics;
using System.Threading.Tasks;

namespace Agilent.B1500.Test.Bench.Utilities
{
    /// <summary>
    /// Runs a prober driver and collects the answer it writes to its standard output.
    /// </summary>
    class IterationExecutable
    {
        Process process;
        Task<string> output;

        public string Path { get; set; }

        public void Start()
        {
            // Standard input and error stay on the console so an operator can answer the driver.
            process = Process.Start(new ProcessStartInfo(Path) { UseShellExecute = false, RedirectStandardOutput = true });
            output = process.StandardOutput.ReadToEndAsync();
        }

        // A driver answers on its standard output and exits 0, or 1 when its user clicked 'Stop';
        // any other exit, or none within the timeout (Timeout.Infinite: no limit), leaves response null.
        public void WaitForExit(int timeout, out IterationExecutableResponse response)
        {
            response = null;
            if (!process.WaitForExit(timeout) || (process.ExitCode != 0 && process.ExitCode != 1))
                return;
            response = new IterationExecutableResponse { Target = output.Result.Trim(), Breaking = process.ExitCode == 1 };
        }
    }
}
