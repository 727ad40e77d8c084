/*
 * Hashes a seed string with SHA-1 to get a DES key and IV, then uses them to encrypt strings to
 * bytes and decrypt bytes back to strings. The constructor sets the two fields that both methods
 * read. Text is converted through UTF-16 on both sides, so the two methods round-trip the same
 * string.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace AlraLios.Shared
{
	public class EncryptionManager
	{
		public EncryptionManager(string seed)
		{
			byte[] key = GetBytes(seed);
			m_key = new Byte[8];
			m_iv = new Byte[8];

			SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
			byte[] thash = sha1.ComputeHash(key);

			// Bytes 0–7 of the 20-byte hash become the key and bytes 8–15 the IV; bytes 16–19 are
			// not used.
			for (int i=0; i<8; ++i)
				m_key[i] = thash[i];

			for (int j=8; j<16; ++j)
				m_iv[j-8] = thash[j];
		}

		public byte[] EncryptData(string inStr)
		{
			byte[] bin = GetBytes(inStr);

			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			ICryptoTransform encryptor = des.CreateEncryptor(m_key, m_iv);
			MemoryStream ms = new MemoryStream();
			CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
			cs.Write(bin, 0, bin.Length);
			// The final block is padded, so the output length is the next multiple of 8 above the
			// input length; for example, 6 characters make 12 bytes, which encrypt to 16.
			cs.FlushFinalBlock();

			cs.Close();
			byte[] results = ms.ToArray();
			ms.Close();

			return results;
		}

		public string DecryptData(byte[] bin)
		{
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			ICryptoTransform decryptor = des.CreateDecryptor(m_key, m_iv);
			MemoryStream ms = new MemoryStream();
			CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Write);
			cs.Write(bin, 0, bin.Length);
			cs.FlushFinalBlock();

			cs.Close();
			string str = GetString(ms.ToArray());
			ms.Close();

			return str;
		}

		private byte[] GetBytes(string str)
		{
			byte[] bytes = System.Text.UnicodeEncoding.Unicode.GetBytes(str);

			return bytes;
		}

		private string GetString(byte[] bytes)
		{
			string str = System.Text.UnicodeEncoding.Unicode.GetString(bytes);

			return str;
		}

		private byte[] m_key;
		private byte[] m_iv;
	}
}
