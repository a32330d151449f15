/*
 * Runs each sample as a child dotnet process, reads its output until the host logs "Application
 * started.", then sends SIGTERM with the kill command and collects the remaining output and exit
 * code. One theory checks log format and clean shutdown; the other checks that a command-line
 * level override hides the service's logs.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts each built sample as a process and stops it with SIGTERM.
    /// </summary>
    public class SampleTests
    {
        [Theory]
        [InlineData("001_SimpleConsoleHost", "info: SimpleConsoleHost.MyService", "INF]")]
        [InlineData("002_SerilogSample", "INF] MyService started.", "info:")]
        public void LogsStartAndStopAndExitsOnSigterm(string sample, string expected, string otherFormat)
        {
            var (output, exitCode) = Run(sample);

            Assert.Contains(expected, output);
            // The other sample's log prefix must be absent, proving which logging setup was used.
            Assert.DoesNotContain(otherFormat, output);
            Assert.Contains("MyService stopped.", output);
            Assert.Equal(0, exitCode);
        }

        [Theory]
        [InlineData("001_SimpleConsoleHost", "--Logging:LogLevel:SimpleConsoleHost.MyService=Warning")]
        [InlineData("002_SerilogSample", "--Serilog:MinimumLevel:Override:SerilogSample.MyService=Warning")]
        public void ConfiguredLevelHidesMyService(string sample, string argument)
        {
            var (output, _) = Run(sample, argument);

            Assert.Contains("Application started.", output);
            Assert.DoesNotContain("MyService", output);
        }

        private static (string Output, int ExitCode) Run(string sample, params string[] args)
        {
            var testsDirectory = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../.."));
            // If the base is tests/bin/Debug/net8.0/, this yields bin/Debug/net8.0, which is
            // reused under the sample's src.
            var binDirectory = Path.GetRelativePath(testsDirectory, AppContext.BaseDirectory);
            // Dropping the four-character prefix turns "001_SimpleConsoleHost" into
            // SimpleConsoleHost.dll.
            var dll = Path.Combine(testsDirectory, "..", sample, "src", binDirectory, sample[4..] + ".dll");
            var start = new ProcessStartInfo("dotnet", [dll, .. args]) { RedirectStandardOutput = true };

            using var process = Process.Start(start);
            var output = "";
            string line;
            // Sending SIGTERM only after startup is logged means stop is exercised on a running
            // host.
            while (!output.Contains("Application started.") && (line = process.StandardOutput.ReadLine()) != null)
            {
                output += line + "\n";
            }
            Process.Start("kill", $"-TERM {process.Id}").WaitForExit();
            // Draining output before waiting keeps the child from blocking on a full pipe.
            output += process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return (output, process.ExitCode);
        }
    }
}
