/*
 * Starts StandInServers.exe under mono from the test output folder and gathers each line it prints
 * into one shared buffer. xUnit creates one instance for the whole "servers" collection, so the
 * buffer grows across tests and is never cleared. Tests poll that buffer with WaitFor. Dispose
 * sends the Enter that the servers' Main waits for and kills the process if it has not exited
 * within 10 s.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace ConsoleApp_WCF.Tests
{
    /// <summary>
    /// Runs the stand-in servers as the README starts them and collects what they print
    /// </summary>
    public class StandInServersFixture : IDisposable
    {
        private readonly Process m_Process;
        private readonly StringBuilder m_Output = new StringBuilder();

        public StandInServersFixture()
        {
            m_Process = Process.Start(new ProcessStartInfo("mono", "StandInServers.exe")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            // Lines arrive on another thread, hence the lock. Each line is re-terminated with
            // '\n', which the tests' expected strings rely on.
            m_Process.OutputDataReceived += (sender, e) => { lock (m_Output) m_Output.Append(e.Data).Append('\n'); };
            m_Process.BeginOutputReadLine();
            // The constructor returns only after the hosts report they are listening, so no test
            // dials a closed port.
            WaitFor("listening");
        }

        /// <summary>
        /// What the servers printed, once it contains text
        /// </summary>
        public string WaitFor(string text)
        {
            return waitFor(() => { lock (m_Output) return m_Output.ToString(); }, text);
        }

        public static string waitFor(Func<string> output, string text)
        {
            // Polls up to 200 times at 100 ms, about 20 s. If the text is still missing,
            // Assert.Contains fails showing the whole output.
            for (int i = 0; i < 200 && !output().Contains(text); i++) Thread.Sleep(100);
            Assert.Contains(text, output());
            return output();
        }

        public static string capture(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // The real writer is restored in finally, even when the action throws.
            try { action(); } finally { Console.SetOut(console); }
            return output.ToString();
        }

        public void Dispose()
        {
            // The servers' Main reads one line and then closes its hosts.
            m_Process.StandardInput.WriteLine();
            if (!m_Process.WaitForExit(10000)) m_Process.Kill();
        }
    }

    /// <summary>
    /// Both test classes name this collection, so they share one servers process, and xUnit does
    /// not run them in parallel with each other.
    /// </summary>
    [CollectionDefinition("servers")]
    public class StandInServersCollection : ICollectionFixture<StandInServersFixture> { }
}
