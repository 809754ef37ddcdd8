using System;
using System.Diagnostics;
using System.IO;

namespace ThirdLynx.Bootloader
{
    public class Upload
    {
        // library is designed to bind to this delegate and feed it each line of response text as a string
        public delegate void ResponseTextRecieved(string responseText);
        public static event ResponseTextRecieved ResponseRecieved;

        public static void BinViaBossac(string _comport, string _path, bool _verbose)
        {
            UploadFirmware(BuildBossacArgument(_comport, Path.GetFullPath(_path), _verbose)); // argument: -p COM9 -o 0x2000 "firmware.bin" -e -w -v -R
        }

        private static string BuildBossacArgument(string _comport, string _path, bool _verbose)
        {
            string verbose = string.Empty;
            if (_verbose) { verbose = "-i"; }

            // When verbose is off, the format leaves a trailing space after -R.
            string BossacArgument = string.Format("-p {0} -o 0x2000 \"{1}\" -e -w -v -R {2}",
                _comport,
                _path,
                verbose);

            return BossacArgument;
        }
        private static void UploadFirmware(string _arguments) // Uploads firmware via bossac
        {
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo()
            {
                FileName = @"bossac",
                Arguments = _arguments,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true, // bossac reports its errors ("No device found on ...") on stderr
                CreateNoWindow = true
            };
            using (p)
            {
                // The handler must be attached before BeginOutputReadLine, or early lines are
                // lost.
                p.OutputDataReceived += OutputHandler;
                p.ErrorDataReceived += OutputHandler;
                p.Start();
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                // WaitForExit() with no timeout also waits for the redirected output to drain, so
                // every line reaches OutputHandler before the process is disposed; a hung tool
                // blocks the caller forever.
                p.WaitForExit();
            }
        }
        private static void OutputHandler(object sendingProcess, DataReceivedEventArgs outLine) // routes output-data from the cmd-prompt to here
        {
            // The stream signals its end with null Data, and blank lines arrive as empty strings;
            // both are skipped.
            if (!String.IsNullOrEmpty(outLine.Data))
            {
                Console.WriteLine(outLine.Data);
                ResponseRecieved?.Invoke(outLine.Data); // send response text to event
            }
        }
    }
}
