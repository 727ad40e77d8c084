/*
 * Encrypts strings to AES bytes and decrypts them back, using a key and IV that every call in the
 * process shares. EncryptString and DecryptStringFromByte both get the key through getKey and the
 * IV through getIV. Each of those fills its static field on first use and returns the cached array
 * afterwards. On first use the value is read from the registry as a Base64 string under the local
 * machine hive and unwrapped with machine-scope DPAPI. If that registry key is absent, a freshly
 * generated AES value is cached instead, so ciphertext decrypts only where the same key and IV are
 * in effect.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Security.Permissions;
using System.IO;

namespace AlraLios.Shared
{
    [System.CLSCompliant(true)]
    public class EncryptionManager3
    {
        /// <summary>
        /// Null until getKey first runs; after that, this one array serves every encryption and
        /// decryption.
        /// </summary>
        private static byte[] Key = null;
        /// <summary>
        /// Null until getIV first runs; filled and cached the same way as Key.
        /// </summary>
        private static byte[] IV = null;
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(EncryptionManager3));
        /// <summary>
        /// Subkey of the local machine hive holding the "KEY" and "IV" values; also used to build
        /// the path for the registry read permission.
        /// </summary>
        private const string KEYPAIR_REGISTRY_PATH = @"SOFTWARE\SAP BusinessObjects\FenraBex for .NET Framework 4.0\FenraBex\KeyPair";
        /// <summary>
        /// Encrypt a string using AES encryption
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns>Byte array of the encrypted string</returns>
        public static byte[] EncryptString(string plainText)
        {
            // An empty string is rejected as well, with the same ArgumentNullException as null.
            if (plainText == null || plainText.Length <= 0)
            {
                throw new ArgumentNullException(nameof(plainText));
            }

            byte[] encrypted;
            using (AesCryptoServiceProvider AesProvider = new AesCryptoServiceProvider())
            {
                AesProvider.Key = getKey();
                AesProvider.IV = getIV();

                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = AesProvider.CreateEncryptor(AesProvider.Key, AesProvider.IV);


                // Create the streams used for encryption.
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        // StreamWriter defaults to UTF-8, matching the reader in
                        // DecryptStringFromByte. Disposing it flushes and closes the CryptoStream,
                        // which writes the final padded block. Under the default PKCS7 padding,
                        // "hello" (5 bytes) becomes 16 bytes of ciphertext and a 16-byte text
                        // becomes 32.
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(plainText);
                        }
                        // This runs after the writer has closed both streams; ToArray still works
                        // on a closed MemoryStream and returns the complete ciphertext.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }

            // Return the encrypted bytes from the memory stream.
            return encrypted;
        }

        /// <summary>
        /// Decrypt an AES-encrypted byte array to a string
        /// </summary>
        /// <param name="cipherText"></param>
        /// <returns>Decrypted string</returns>
        public static string DecryptStringFromByte(byte[] cipherText)
        {
            // Empty arrays are rejected with ArgumentNullException, like null.
            if (cipherText == null || cipherText.Length <= 0)
            {
                throw new ArgumentNullException(nameof(cipherText));
            }

            // Declare the string used to hold
            // the decrypted text.
            string plaintext = null;

            using (AesCryptoServiceProvider AesProvider = new AesCryptoServiceProvider())
            {
                AesProvider.Key = getKey();
                AesProvider.IV = getIV();

                // Create a decrytor to perform the stream transform.
                ICryptoTransform decryptor = AesProvider.CreateDecryptor(AesProvider.Key, AesProvider.IV);

                // Create the streams used for decryption.
                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                {
                    // In Read mode the decryptor pulls blocks from msDecrypt as ReadToEnd asks for
                    // them. A wrong key or IV, or truncated input, can surface there as a
                    // CryptographicException when the padding is checked.
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {

                            // Read the decrypted bytes from the decrypting stream
                            // and place them in a string.
                            plaintext = srDecrypt.ReadToEnd();

                        }
                    }
                }
            }

            return plaintext;
        }

        /// <summary>
        /// Returns the cached key, loading it on the first call. A registry value that is missing
        /// or not a string makes as-string yield null, and FromBase64String then throws
        /// ArgumentNullException rather than the wrapped exception.
        /// </summary>
        [SecuritySafeCritical]
        private static byte[] getKey()
        {
            if (Key == null)
            {
                // The asserted read permission lets code-access security demands during the
                // registry read succeed for this frame even when callers lack the permission.
                RegistryPermission registryPermission = new RegistryPermission(RegistryPermissionAccess.Read, Registry.LocalMachine.ToString() + @"\" + KEYPAIR_REGISTRY_PATH);
                registryPermission.Assert();
                RegistryKey parent = Registry.LocalMachine.OpenSubKey(KEYPAIR_REGISTRY_PATH);
                if (parent != null)
                {
                    string keyEncryptedIntString = parent.GetValue("KEY") as string;
                    byte[] keyEncryptedIntByte = Convert.FromBase64String(keyEncryptedIntString);
                    try
                    {
                        // LocalMachine scope lets any account on this machine unprotect the blob;
                        // a blob protected on another machine fails here.
                        Key = ProtectedData.Unprotect(keyEncryptedIntByte, null, DataProtectionScope.LocalMachine);
                        return Key;
                    }
                    catch (System.Security.Cryptography.CryptographicException e)
                    {
                        // Wraps only DPAPI failures; malformed Base64 surfaces directly as
                        // FormatException.
                        throw new FenraBexException("Failed to decrypt the data", e);
                    }
                }
                else
                {
                    //use random key as backup if install folder is not installed
                    using (AesCryptoServiceProvider AesProvider = new AesCryptoServiceProvider())
                    {
                        log.Info("Use generated random Key");
                        // The generated key has the provider's default size of 256 bits. Nothing
                        // is written back to the registry, so the key lasts only as long as this
                        // process.
                        AesProvider.GenerateKey();
                        Key = AesProvider.Key;
                        return Key;
                    }
                }
            }

            return Key;
        }

        /// <summary>
        /// Mirrors getKey for the IV, reading the "IV" value instead.
        /// </summary>
        [SecuritySafeCritical]
        private static byte[] getIV()
        {
            if (IV == null)
            {
                RegistryPermission registryPermission = new RegistryPermission(RegistryPermissionAccess.Read, Registry.LocalMachine.ToString() + @"\" + KEYPAIR_REGISTRY_PATH);
                registryPermission.Assert();
                RegistryKey parent = Registry.LocalMachine.OpenSubKey(KEYPAIR_REGISTRY_PATH);
                if (parent != null)
                {
                    string ivEncryptedString = parent.GetValue("IV") as string;
                    byte[] ivEncryptedByte = Convert.FromBase64String(ivEncryptedString);
                    try
                    {
                        IV = ProtectedData.Unprotect(ivEncryptedByte, null, DataProtectionScope.LocalMachine);
                        return IV;
                    }
                    catch(System.Security.Cryptography.CryptographicException e)
                    {
                        throw new FenraBexException("Failed to decrypt the data", e);
                    }
                }
                else
                {
                    //use random key as backup if install folder is not installed
                    using (AesCryptoServiceProvider AesProvider = new AesCryptoServiceProvider())
                    {
                        log.Info("Use generated random IV");
                        // AES IVs are one block long, so this yields 16 bytes.
                        AesProvider.GenerateIV();
                        IV = AesProvider.IV;
                        return IV;
                    }
                }
            }

            return IV;
        }
    }
}
