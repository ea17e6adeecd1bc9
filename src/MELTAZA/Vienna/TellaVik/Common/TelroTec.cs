/*
 * Encrypts and decrypts text with Triple DES, exchanging ciphertext as Base64, and applies the
 * same transform to whole text files. The key is the MD5 hash of the UTF-8 password and the IV is
 * eight zero bytes, so text round-trips only when both sides use the same password. The overloads
 * that take no password use the stored password field and return an empty string or false when it
 * is null or empty. The file methods read the whole file, transform it in memory, write the result
 * and report any exception as false.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
namespace MELTAZA.Vienna.TellaVik.Common
{
    internal class TelroTec
    {
        /// <summary>
        /// Default key used by every overload that takes no password argument; replaced through the
        /// Password property.
        /// </summary>
        private string password = "<ENCRYPTION_PASSWORD>";

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string EncryptMessage(string plainMessage, string password)
        {
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            // Triple DES has 8-byte blocks, so the IV is 8 bytes; DecryptMessage sets the same
            // zero IV, and a different one would garble the first block on decryption.
            tdes.IV = new byte[8];
            // With an empty salt the "RC2"/"MD5"/128 key that CryptDeriveKey gives is the MD5 hash
            // of the password's UTF-8 bytes; computed directly so every platform can derive it.
            tdes.Key = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password));
            MemoryStream ms = new MemoryStream(plainMessage.Length * 2);
            CryptoStream encStream = new CryptoStream(ms, tdes.CreateEncryptor(), CryptoStreamMode.Write);
            byte[] plainBytes = Encoding.UTF8.GetBytes(plainMessage);
            encStream.Write(plainBytes, 0, plainBytes.Length);
            // Writes the final padded block; without it the last partial block never reaches ms.
            // With the provider's default PKCS7 padding, the 5 bytes of "hello" become one 8-byte
            // block, which is 12 Base64 characters.
            encStream.FlushFinalBlock();
            byte[] encryptedBytes = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(encryptedBytes, 0, (int)ms.Length);
            // Closing the CryptoStream also closes ms, so the bytes are copied out first.
            encStream.Close();
            return Convert.ToBase64String(encryptedBytes);
        }

        public string EncryptMessage(string plainMessage)
        {
            string s = "";
            if (!String.IsNullOrEmpty(password))
            {
                s = EncryptMessage(plainMessage, password);
            }
            return s;
        }
        public bool EncryptFile(string plainFile, string password, string encryptedFile)
        {
            bool ok = true;
            try
            {
                string plainMessage = "";
                string encryptedBase64 = "";
                using (StreamReader sr = new StreamReader(plainFile))
                {
                    plainMessage = sr.ReadToEnd();
                }
                encryptedBase64 = EncryptMessage(plainMessage, password);
                // Only an exact ordinal string match counts as the same file; the plaintext is
                // already in memory, so the file can be removed before the output is written.
                if (String.Equals(plainFile, encryptedFile))
                {
                    File.Delete(plainFile);
                }
                using (StreamWriter sw = new StreamWriter(encryptedFile))
                {
                    sw.Write(encryptedBase64);
                }
            }
            catch (Exception)
            {
                ok = false;
            }
            return ok;
        }

        public bool EncryptFile(string filePath, string outPath)
        {
            bool ok = false;
            if (!String.IsNullOrEmpty(password))
            {
                ok = EncryptFile(filePath, password, outPath);
            }
            return ok;
        }

        public string DecryptMessage(string encryptedBase64, string password)
        {
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.IV = new byte[8];
            // With an empty salt the "RC2"/"MD5"/128 key that CryptDeriveKey gives is the MD5 hash
            // of the password's UTF-8 bytes; computed directly so every platform can derive it.
            tdes.Key = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password));
            // Text that is not valid Base64 throws FormatException here. A wrong password usually
            // shows up later as a CryptographicException from FlushFinalBlock.
            byte[] encryptedBytes = Convert.FromBase64String(encryptedBase64);
            MemoryStream ms = new MemoryStream(encryptedBase64.Length);
            CryptoStream decStream = new CryptoStream(ms, tdes.CreateDecryptor(), CryptoStreamMode.Write);
            decStream.Write(encryptedBytes, 0, encryptedBytes.Length);
            decStream.FlushFinalBlock();
            byte[] plainBytes = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(plainBytes, 0, (int)ms.Length);
            decStream.Close();
            return Encoding.UTF8.GetString(plainBytes);
        }
        public string DecryptMessage(string encryptedBase64)
        {
            string plainMessage = "";
            if (!string.IsNullOrEmpty(password))
            {
                plainMessage = DecryptMessage(encryptedBase64, password);
            }
            return plainMessage;
        }

        public bool DecryptFile(string encryptedFile, string password, string plainFile)
        {
            bool ok = true;
            try
            {
                string encryptedMessage = "";
                string plainMessage = "";

                using (StreamReader sr = new StreamReader(encryptedFile))
                {
                    encryptedMessage = sr.ReadToEnd();
                }
                plainMessage = DecryptMessage(encryptedMessage, password);


                using (StreamWriter sw = new StreamWriter(plainFile))
                {
                    sw.Write(plainMessage);
                }
            }
            catch
            {
                ok = false;
            }
            return ok;
        }

        public bool DecryptFile(string encryptedFile, string plainFile)
        {
            bool ok = false;
            if (!string.IsNullOrEmpty(password))
            {
                ok = DecryptFile(encryptedFile, password, plainFile);
            }
            return ok;
        }

        public void SetFileAttribute(string file, FileAttributes fa)
        {
            FileAttributes attributes = File.GetAttributes(file);
            // Writes only when some requested bit is missing. For example, with fa =
            // ReadOnly|Hidden on a file that is only ReadOnly, both flags end up set.
            if ((attributes & fa) != fa)
                File.SetAttributes(file, File.GetAttributes(file) | fa);
        }
        public void ClearFileAttribute(string file, FileAttributes fa)
        {
            FileAttributes attributes = File.GetAttributes(file);
            // Clears only when every requested bit is set. With fa = ReadOnly|Hidden on a file
            // that is only ReadOnly, nothing is cleared.
            if ((attributes & fa) == fa)
                File.SetAttributes(file, File.GetAttributes(file) & ~fa);
        }





    }
}
