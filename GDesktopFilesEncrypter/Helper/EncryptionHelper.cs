using System;
using System.IO;
using System.Security.Cryptography;
using AbSettings;

namespace GDesktopFilesEncrypter.Helper
{
    /// <summary>
    /// Encrypts or decrypts every file of a folder in place with AES. The key is made once per
    /// user and kept in the user's settings folder, protected for that user.
    /// </summary>
    public static class EncryptionHelper
    {
        public delegate void d_FilesProcessed(int files);

        /// <summary>Raised after each file with the number of files done so far.</summary>
        public static event d_FilesProcessed FilesProcessed;

        /// <summary>True encrypts, false decrypts.</summary>
        public static bool Encrypt { get; set; }

        /// <summary>The folder whose files are processed.</summary>
        public static string Path { get; set; }

        private static string KeyFile { get { return System.IO.Path.Combine(G.DataFolder, "GDesktopFilesEncrypter.key"); } }

        public static void EncryptOrDecryptFiles()
        {
            byte[] key = GetKey();
            int count = 0;
            foreach (string file in Directory.GetFiles(Path, "*", SearchOption.AllDirectories))
            {
                byte[] data = File.ReadAllBytes(file);
                File.WriteAllBytes(file, Encrypt ? EncryptBytes(data, key) : DecryptBytes(data, key));
                count++;
                if (FilesProcessed != null) FilesProcessed(count);
            }
            G.log(string.Format("{0} files {1} in {2}", count, Encrypt ? "encrypted" : "decrypted", Path));
        }

        /// <summary>A new IV, then the cipher text.</summary>
        private static byte[] EncryptBytes(byte[] data, byte[] key)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                using (ICryptoTransform transform = aes.CreateEncryptor())
                {
                    byte[] cipher = transform.TransformFinalBlock(data, 0, data.Length);
                    byte[] result = new byte[aes.IV.Length + cipher.Length];
                    Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
                    Buffer.BlockCopy(cipher, 0, result, aes.IV.Length, cipher.Length);
                    return result;
                }
            }
        }

        private static byte[] DecryptBytes(byte[] data, byte[] key)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                byte[] iv = new byte[aes.BlockSize / 8];
                Buffer.BlockCopy(data, 0, iv, 0, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform transform = aes.CreateDecryptor())
                    return transform.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
            }
        }

        /// <summary>The user's key; made and stored, protected for the user, on first use.</summary>
        private static byte[] GetKey()
        {
            if (File.Exists(KeyFile))
                return ProtectedData.Unprotect(File.ReadAllBytes(KeyFile), null, DataProtectionScope.CurrentUser);
            byte[] key = new byte[32];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(key);
            Directory.CreateDirectory(G.DataFolder);
            File.WriteAllBytes(KeyFile, ProtectedData.Protect(key, null, DataProtectionScope.CurrentUser));
            return key;
        }
    }
}
