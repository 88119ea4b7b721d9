/*
 * Starts an external program from ProcessFile, Arguments and WorkingDirectory, which must be set
 * first. Open shows it in a maximised window, while Execute runs it hidden and supports
 * cancellation.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace HttpMaster.Engine
{
    public class ProcessManager
    {
        public string ProcessFile { private get; set; }
        public string Arguments { private get; set; }
        public string WorkingDirectory { private get; set; }

        public void Open()
        {
            // Arguments are prefixed with /k, the command-interpreter switch that keeps a cmd.exe
            // window open after the command runs. The started process is not waited on.
            Process.Start(new ProcessStartInfo
            {
                FileName = ProcessFile,
                Arguments = "/k " + Arguments,
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = false,
                WorkingDirectory = WorkingDirectory
            });
        }

        public async Task<bool> Execute(CancellationToken token)
        {
            using (Process process = new Process())
            {
                process.StartInfo = new ProcessStartInfo
                {
                    FileName = ProcessFile,
                    Arguments = Arguments,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WorkingDirectory = WorkingDirectory
                };

                process.Start();

                try
                {
                    // A thread-pool task checks for exit every 100 ms and checks the token between
                    // waits, so cancellation is noticed within about 100 ms. A normal exit returns
                    // true whatever the exit code.
                    await Task.Run(() => { while (!process.WaitForExit(100)) token.ThrowIfCancellationRequested(); });
                    return true;
                }
                catch (OperationCanceledException)
                {
                    // On cancellation, the process is killed only if it is still running, and
                    // false is returned.
                    if (!process.HasExited)
                    {
                        process.Kill();
                    }

                    return false;
                }
            }
        }
    }
}
