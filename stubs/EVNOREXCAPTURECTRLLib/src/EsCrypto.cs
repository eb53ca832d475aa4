// Stand-in for the capture library's audio-storage encryption (COM EVNOREXCAPTURECTRLLib). The
// library writes its .es files encrypted; EvnoRex.Cds's JobManager.DecryptStream reads them, so
// this does the same 3DES with the same key derivation and the AudioStorageEncryptionIV setting.
namespace EVNOREXCAPTURECTRLLib
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    internal static class EsCrypto
    {
        /// <summary>
        /// The storage key of the .es files, the placeholder JobManager holds.
        /// </summary>
        internal const string StorageKey = "<encryption-key>";

        /// <summary>
        /// The IV from the program's AudioStorageEncryptionIV setting ("" when it has none).
        /// </summary>
        internal static string SettingIV
        {
            get { return ConfigurationManager.AppSettings["AudioStorageEncryptionIV"] ?? ""; }
        }

        /// <summary>
        /// byteN bytes from the string: each character (0xFF past its end) plus its index.
        /// </summary>
        internal static byte[] StringToByteArray(string str, int byteN)
        {
            byte[] returnValue = new byte[byteN];
            for (int i = 0; i < byteN; i++)
            {
                byte temp = ((i < str.Length) ? ((byte)str[i]) : ((byte)0xFF));
                returnValue[i] = (byte)(temp + (byte)i);
            }
            return returnValue;
        }

        internal static byte[] Encrypt(byte[] plain, byte[] key, string iv)
        {
            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            using (ICryptoTransform t = des.CreateEncryptor(key, StringToByteArray(iv ?? SettingIV, 8)))
            {
                return t.TransformFinalBlock(plain, 0, plain.Length);
            }
        }

        internal static byte[] Decrypt(byte[] cipher, byte[] key, string iv)
        {
            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            using (ICryptoTransform t = des.CreateDecryptor(key, StringToByteArray(iv ?? SettingIV, 8)))
            {
                return t.TransformFinalBlock(cipher, 0, cipher.Length);
            }
        }

        /// <summary>
        /// Writes the bytes encrypted with the storage key to path, replacing the file whole so a
        /// reader never sees half of it.
        /// </summary>
        internal static void WriteEsFile(string path, byte[] wav)
        {
            byte[] cipher = Encrypt(wav, StringToByteArray(StorageKey, 24), null);
            string tmp = path + ".tmp";
            File.WriteAllBytes(tmp, cipher);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            File.Move(tmp, path);
        }

        internal static byte[] ReadEsFile(string path, string iv)
        {
            return Decrypt(File.ReadAllBytes(path), StringToByteArray(StorageKey, 24), iv);
        }
    }

    /// <summary>
    /// Stand-in for the library's crypto helpers: 3DES of text with a key made from a phrase.
    /// </summary>
    public static class CryptoTools
    {
        /// <summary>
        /// A 24-byte 3DES key derived from the phrase.
        /// </summary>
        public static byte[] generateKey(string phrase)
        {
            return EsCrypto.StringToByteArray(phrase ?? "", 24);
        }

        /// <summary>
        /// The UTF-8 text encrypted with the key (IV from AudioStorageEncryptionIV), as base64.
        /// </summary>
        public static string encrypt3des(string text, byte[] key)
        {
            return Convert.ToBase64String(EsCrypto.Encrypt(Encoding.UTF8.GetBytes(text ?? ""), key, null));
        }
    }
}
