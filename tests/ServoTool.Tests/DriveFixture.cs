/*
 * Test fixture that links two pseudo-terminals with socat under unique temp paths and runs the
 * Python drive script on one end, leaving Port for the code under test. Restart kills any running
 * script and starts it again with new options. Dispose stops the script and socat, then deletes
 * both links.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace 串口测试.Tests
{
    /// <summary>
    /// socat pseudo-terminal pair on unique links with the drive stand-in (stubs/drive/drive.py) on
    /// one end; Port is the end the program opens.
    /// </summary>
    public class DriveFixture : IDisposable
    {
        public readonly string Port;
        readonly string stub, script;
        readonly Process socat;
        Process drive;

        public DriveFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until a folder holds stubs; such a folder must exist
            // somewhere above them.
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            script = Path.Combine(dir, "stubs/drive/drive.py");
            string t = Path.Combine(Path.GetTempPath(), "drive-" + Guid.NewGuid().ToString("N"));
            Port = t + "-a";
            stub = t + "-b";
            socat = Start("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + stub);
            // socat creates the links asynchronously; this polls every 50 ms, with no time limit,
            // until both exist.
            while (!File.Exists(stub) || !File.Exists(Port))
                Thread.Sleep(50);
            Restart("");
        }

        /// <summary>Restarts the stand-in with these options (e.g. "--set 0x0716=5"); null leaves it stopped.</summary>
        public void Restart(string options)
        {
            if (drive != null)
            {
                drive.Kill();
                drive.WaitForExit();
            }
            drive = options == null ? null : Start("python3", script + " " + stub + " " + options);
            // Blocks until the script prints its first line, so tests do not send before it is
            // running.
            drive?.StandardOutput.ReadLine();
        }

        static Process Start(string file, string args)
        {
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
        }

        public void Dispose()
        {
            Restart(null);
            socat.Kill();
            socat.WaitForExit();
            File.Delete(Port);
            File.Delete(stub);
        }
    }
}
