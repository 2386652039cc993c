/*
 * Runs the Encrypter assembly's EncryptionHelper and MainWindowViewModel code from xUnit through
 * static state, setting EncryptionHelper.Path and Encrypt before each call. The first test
 * encrypts three files in place, decrypts them again and counts them through the static
 * FilesProcessed event. The second makes the background work fail on a missing folder and checks
 * that the exception surfaces and that a process named GoogleDesktop is started again.
 */
extern alias Encrypter;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Encrypter::GDesktopFilesEncrypter.Helper;
using Encrypter::GDesktopFilesEncrypter.ViewModel;
using Xunit;

namespace Tests
{
    public class EncrypterTests
    {
        [Fact]
        public void EncryptThenDecryptGivesBackEachFile()
        {
            string folder = TestFolders.Make();
            var originals = new Dictionary<string, byte[]>();
            for (int i = 0; i < 3; i++)
            {
                string file = Path.Combine(folder, "index" + i + ".cnt");
                // File i gets 100*(i+1) bytes, each being (b*7+i) cut to a byte; for i=1 and b=40
                // that is 281, stored as 25.
                originals[file] = Enumerable.Range(0, 100 * (i + 1)).Select(b => (byte)(b * 7 + i)).ToArray();
                File.WriteAllBytes(file, originals[file]);
            }
            int last = 0;
            // Only the latest count is kept, so after one run over three files it must be 3.
            EncryptionHelper.d_FilesProcessed counter = n => last = n;
            EncryptionHelper.FilesProcessed += counter;
            try
            {
                EncryptionHelper.Path = folder;
                EncryptionHelper.Encrypt = true;
                EncryptionHelper.EncryptOrDecryptFiles();
                Assert.Equal(3, last);
                foreach (var original in originals)
                {
                    // Encryption writes back to the same path, so the bytes there must now differ.
                    Assert.NotEqual(original.Value, File.ReadAllBytes(original.Key));
                }

                EncryptionHelper.Encrypt = false;
                EncryptionHelper.EncryptOrDecryptFiles();
                foreach (var original in originals)
                {
                    Assert.Equal(original.Value, File.ReadAllBytes(original.Key));
                }
            }
            finally
            {
                // FilesProcessed is static, so the handler is detached here or later runs would
                // keep writing to this local.
                EncryptionHelper.FilesProcessed -= counter;
            }
        }

        [Fact]
        public void FailedRunRestartsGoogleDesktopAndIsHandedToTheWindowAsAnError()
        {
            // A copy of bash stands in for a running Google Desktop; started again without
            // arguments, it runs BASH_ENV, which marks the restart.
            string folder = TestFolders.Make();
            string desktop = Path.Combine(folder, "GoogleDesktop");
            string restarted = Path.Combine(folder, "restarted");
            File.Copy("/bin/bash", desktop);
            Process.Start("chmod", "+x " + desktop).WaitForExit();
            // Started and disposed without waiting, so it keeps running; the sleep gives it time
            // to appear before DoWork looks for it.
            Process.Start(desktop, "-c \"sleep 30; true\"").Dispose();
            Thread.Sleep(300);
            File.WriteAllText(Path.Combine(folder, "env.sh"), "touch '" + restarted + "'\nexit\n");
            // Set only after the first process started, so only a later start reads env.sh and
            // touches the marker.
            Environment.SetEnvironmentVariable("BASH_ENV", Path.Combine(folder, "env.sh"));
            try
            {
                // The worker's DoWork touches no WPF type; what it throws reaches WorkerCompleted as e.Error.
                EncryptionHelper.Path = Path.Combine(folder, "gone");
                // DoWork is private and static, so it is called by reflection with a null sender,
                // and Invoke wraps what it throws.
                MethodInfo doWork = typeof(MainWindowViewModel).GetMethod("DoWork", BindingFlags.NonPublic | BindingFlags.Static);
                var error = Assert.Throws<TargetInvocationException>(() => doWork.Invoke(null, new object[] { null, new DoWorkEventArgs(null) }));
                Assert.IsType<DirectoryNotFoundException>(error.InnerException);
                // The restart may come after DoWork returns, so the marker is polled for up to
                // five seconds.
                Assert.True(SpinWait.SpinUntil(() => File.Exists(restarted), 5000));
            }
            finally
            {
                // Environment variables are process-wide and would affect every later bash start
                // in the run.
                Environment.SetEnvironmentVariable("BASH_ENV", null);
            }
        }
    }
}
