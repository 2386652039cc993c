extern alias Encrypter;

using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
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
                originals[file] = Enumerable.Range(0, 100 * (i + 1)).Select(b => (byte)(b * 7 + i)).ToArray();
                File.WriteAllBytes(file, originals[file]);
            }
            int last = 0;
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
                EncryptionHelper.FilesProcessed -= counter;
            }
        }

        [Fact]
        public void FailedRunIsHandedToTheWindowAsAnError()
        {
            // The worker's DoWork touches no WPF type; what it throws reaches WorkerCompleted as e.Error.
            EncryptionHelper.Path = Path.Combine(TestFolders.Make(), "gone");
            MethodInfo doWork = typeof(MainWindowViewModel).GetMethod("DoWork", BindingFlags.NonPublic | BindingFlags.Static);
            var error = Assert.Throws<TargetInvocationException>(() => doWork.Invoke(null, new object[] { null, new DoWorkEventArgs(null) }));
            Assert.IsType<DirectoryNotFoundException>(error.InnerException);
        }
    }
}
