using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace ProofsAndAlgorithms.Tests
{
    /// <summary>
    /// Runs a console program with mono in a detached tmux pane, types into it and reads its screen.
    /// </summary>
    public sealed class Terminal : IDisposable
    {
        private readonly string _Session_ = "pa" + Guid.NewGuid().ToString("N").Substring(0, 12);
        private readonly string _ExitFile_ = Path.GetTempFileName();

        public Terminal(string program, string arguments = "", string stdin = null)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program);
            string command = string.Format("cd '{0}' && LANG=C.UTF-8 LC_ALL=C.UTF-8 mono '{1}' {2}{3}; echo $? > '{4}'; sleep 600",
                Path.GetDirectoryName(exe), exe, arguments, stdin != null ? " < " + stdin : "", _ExitFile_);
            File.WriteAllText(_ExitFile_, "");
            Tmux("new-session", "-d", "-s", _Session_, "-x", "120", "-y", "60", command);
        }

        public string Screen => Tmux("capture-pane", "-p", "-S", "-200", "-t", _Session_);

        /// <summary>Sends tmux key names (Enter, Escape, BSpace, M-x) or literal text.</summary>
        public void Send(params string[] keys)
        {
            foreach (string key in keys)
            {
                Tmux("send-keys", "-t", _Session_, key);
                Thread.Sleep(key == "Escape" ? 1200 : 250);
            }
        }

        public void WaitFor(string text, int seconds = 20)
        {
            var watch = Stopwatch.StartNew();
            while (!Screen.Contains(text))
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    Assert.Fail(string.Format("\"{0}\" did not appear on the screen:\n{1}", text, Screen));
                Thread.Sleep(200);
            }
        }

        /// <summary>Waits until the last line on the screen ends with the prompt (the program waits for a key there).</summary>
        public void WaitForPrompt(string prompt, int seconds = 20)
        {
            var watch = Stopwatch.StartNew();
            while (!Screen.TrimEnd().EndsWith(prompt))
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    Assert.Fail(string.Format("The prompt \"{0}\" did not appear:\n{1}", prompt, Screen));
                Thread.Sleep(200);
            }
        }

        public int WaitForExit(int seconds = 20)
        {
            var watch = Stopwatch.StartNew();
            while (File.ReadAllText(_ExitFile_).Trim() == "")
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    Assert.Fail("The program did not exit:\n" + Screen);
                Thread.Sleep(200);
            }
            return int.Parse(File.ReadAllText(_ExitFile_).Trim());
        }

        public void Dispose()
        {
            Tmux("kill-session", "-t", _Session_);
            File.Delete(_ExitFile_);
        }

        private static string Tmux(params string[] args)
        {
            var info = new ProcessStartInfo("tmux", string.Join(" ", Array.ConvertAll(args, a => "\"" + a.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"")))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, StandardOutputEncoding = System.Text.Encoding.UTF8 };
            info.EnvironmentVariables["LANG"] = info.EnvironmentVariables["LC_ALL"] = "C.UTF-8"; // a UTF-8 terminal
            using (var process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
