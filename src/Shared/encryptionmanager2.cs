/*
 * Reversibly scrambles strings into printable byte sequences and back, with Base64 wrappers for
 * storing the result as text. Encryption turns the string into UTF-16 bytes and XORs each byte
 * with an entry of the static 128-byte table, chosen by the byte's position. It then writes a 'z'
 * flag and a 4-character length header, and packs every 3 bytes into 4 characters. Decryption
 * checks the flag, reads the header to size its buffer, unpacks, XORs again with the same table
 * entries and decodes UTF-16. Nothing here writes to the static fields, so instances carry no
 * state.
 */
using System;
using System.Text;

using System.Security.Permissions;

namespace AlraLios.Shared
{
    /// <summary>
    /// The decoding routine allows encoding the logon token and storing as a string
    /// This class is used by EnterpriseUriParser to convert between string and byte array.
    /// </summary>
    [System.CLSCompliant(true)]
    public class EncryptionManager2
    {

        /// <summary>
        /// Passed as the schema argument to both XOR routines; encryption and decryption must pass
        /// the same value.
        /// </summary>
        static int GLOBALE_SCHEMA = 800;

        /// <summary>
        /// Subtracted from each character in isASCII4 to test whether it lies in the range Pack3
        /// produces.
        /// </summary>
        static byte ZERO = (byte)'0';

        // key table of exactly 128 bytes; placeholder, supply the real key bytes here.
        static byte[] SearchFilesInterval = new byte[128];


        /// <summary>
        /// Default constructor of the EncryptionManager2 class.
        /// </summary>
        public EncryptionManager2()
        {
        }

        /// <summary>
        /// Encrypt the string as an array of bytes.
        /// </summary>
        /// <param name="inStr"></param>
        /// <returns></returns>
        public byte[] EncryptData(string inStr)
        {

            byte[] outbytes = null;

            // UTF-16 little-endian, so each character gives two bytes; "ab" gives 4 bytes.
            byte[] bIn = EncodeString(inStr);
            // Empty input yields an empty array with no 'z' flag, and DecryptData turns that back
            // into an empty string.
            if (bIn == null || bIn.Length == 0)
            {
                outbytes = new byte[0];
                return outbytes;
            }

            // Convert the bytes to the binary
            int lengthOut = LengthInAscii(bIn.Length) + 4;//add 4 for the flag, i.e. "z"
            DoEncryptPassword(ref bIn, GLOBALE_SCHEMA);
            // The buffer is 4 larger than the packed size; for "ab", 4 bytes give LengthInAscii
            // 12, so 16 bytes are allocated.
            outbytes = new byte[lengthOut];

            // add a separate character as a flag
            outbytes[0] = (byte)'z';
            // lengthOut becomes LengthInAscii plus 3, still at least what BinToAscii requires, so
            // its size check passes and it writes from index 1, after the flag.
            lengthOut--;
            BinToAscii(bIn, 1, ref outbytes, ref lengthOut);

            //trim the length
            byte[] bOutTrim = new byte[lengthOut + 1];
            // BinToAscii resets lengthOut to the exact packed length, so the copy keeps the flag
            // plus that many bytes: 13 bytes for "ab".
            Array.Copy(outbytes, bOutTrim, lengthOut + 1);

            return bOutTrim;
        }

        /// <summary>
        /// Decrypt the string from an array of bytes.
        /// </summary>
        /// <param name="bIn"></param>
        /// <returns></returns>
        public string DecryptData(byte[] bIn)
        {

            // Null, empty or unflagged input yields an empty string rather than an exception.
            if (bIn == null || bIn.Length == 0)
            {
                return string.Empty;
            }

            // check the flag
            if (bIn[0] != (byte)'z')
            {
                return string.Empty;
            }

            byte[] bOut = new byte[0];
            int lengthOut = 0;
            // The first pass, with a zero-length buffer, only reads the header and reports through
            // lengthOut the size needed. That size is the data length plus 3, since the last group
            // writes 3 bytes; the pass reports 0 if the header or total length is invalid.
            AsciiToBin(bIn, 1, ref bOut, ref lengthOut);
            bOut = new byte[lengthOut];
            // The second pass fills bOut and sets lengthOut to the real data length, so the trim
            // below drops up to 2 padding bytes from the last group.
            AsciiToBin(bIn, 1, ref bOut, ref lengthOut);
            byte[] bOutTrim = new byte[lengthOut];
            Array.Copy(bOut, bOutTrim, lengthOut);
            // XOR with the same table entries restores the original UTF-16 bytes.
            DoDecryptPassword(ref bOutTrim, GLOBALE_SCHEMA);

            string str = DecodeString(bOutTrim);
            return str;
        }



        /// <summary>
        /// Encrypts the string and returns the result as base 64 string
        /// </summary>
        /// <param name="inStr">String value that needs to be encrypted</param>
        /// <returns></returns>
        public static string EncryptDataToBase64String(string inStr)
        {
            if(inStr==null || inStr.Length==0)
            {
                return string.Empty;
            }

            EncryptionManager2 em=new EncryptionManager2();
            byte[] bIn=em.EncryptData(inStr);

            string encryptedStr=
                 System.Convert.ToBase64String(bIn);

            return encryptedStr;
        }

        /// <summary>
        /// Decrypts the string in the base 64 encoding and returns the string.
        /// </summary>
        /// <param name="inStr">The string that needs to be decrypted</param>
        /// <returns></returns>
        public static string DecryptDataFromBase64String(string inStr)
        {
            if(inStr==null || inStr.Length==0)
            {
                return string.Empty;
            }

            // FromBase64String throws FormatException on text that is not Base64; the 'z' flag is
            // only checked afterwards.
            byte[] outData=System.Convert.FromBase64String(inStr);
            EncryptionManager2 em=new EncryptionManager2();
            string decryptedStr=em.DecryptData(outData);

            return decryptedStr;
        }

        //
        // These can be made vaild classes so the algorithm can be changed by the user
        //
        private static void DoEncryptPassword(ref byte[] bInOut, int schema)
        {
            int intRows;
            if (bInOut != null)
            {
                intRows = bInOut.Length;
            }
            else
            {
                intRows = 0;
            }
            for (int i = 0; i < intRows; i++)
            {
                // Key index derived from the position: 11 for i=0, 10 for i=42 and 30 for i=43.
                // The pattern restarts every 43 bytes, shifted by 19 per block.
                int nextChar = (((i + 1) % 43) + (19 * (i / 43)) + 10);
                // make sure the number is non-negative
                while (nextChar < 0)
                    nextChar += 128;
                byte value = getKeyChar(schema, nextChar%128);
                // ~((~value)^b) equals value^b, so this is a plain XOR and the XOR in
                // DoDecryptPassword undoes it.
                bInOut[i] = (byte)((~((~value)^bInOut[i])) & 0x00ff);
            }
        }

        private static void DoDecryptPassword(ref byte[] bInOut, int schema)
        {
            int intRows;
            if (bInOut != null)
            {
                intRows = bInOut.Length;
            }
            else
            {
                intRows = 0;
            }
            for (int i = 0; i < intRows; i++)
            {
                int nextChar = (((i + 1) % 43) + (19 * (i / 43)) + 10);
                // make sure the number is non-negative
                while (nextChar < 0)
                    nextChar += 128;
                byte value = getKeyChar(schema, nextChar%128);
                bInOut[i] = (byte)(bInOut[i] ^ value);
            }
        }

        private static byte getKeyChar(int schema, int iChar)
        {
            // Shifts the index by 32 modulo 128, so nextChar 11 reads entry 43; the schema
            // argument does not affect the choice.
            return SearchFilesInterval[(iChar + 32) % 128];   // default
        }

        private static bool BinToAscii(byte[] bIn, int startOut, ref byte[] bOut, ref int lengthOut)
        {

            byte[] bTemp = new byte[3];
            int cbBin = bIn.Length;
            int requiredLength = LengthInAscii(cbBin);

            // The header holds the byte count as 24 bits, high byte first; for 4 bytes it is 0, 0,
            // 4.
            bTemp[0] = LOBYTE(HIWORD(cbBin));
            bTemp[1] = HIBYTE(LOWORD(cbBin));
            bTemp[2] = LOBYTE(LOWORD(cbBin));



            // When the buffer is too small, the required size is reported and nothing is written.
            if (lengthOut < requiredLength)
            {
                lengthOut = requiredLength;
                return false;
            }

            Pack3(bTemp, 0, bOut, startOut);
            startOut += 4;

            int i;
            // Packs only full 3-byte groups; the loop exits with i at the first byte not yet
            // packed.
            for (i = 0; i < (cbBin - 2); i = i + 3)
            {
                Pack3(bIn, i, bOut, startOut);
                startOut += 4;
            }

            bTemp[0] = (byte)0;
            bTemp[1] = (byte)0;
            bTemp[2] = (byte)0;

            // One or two leftover bytes are zero-padded to a full group, which is why
            // LengthInAscii rounds up.
            if ((cbBin - i) != 0)
            {
                for (int j = 0; j < (cbBin - i); j++)
                {

                    bTemp[j] = bIn[j+i];
                }

                Pack3(bTemp, 0, bOut, startOut);
            }

            lengthOut = requiredLength;
            return true;
        }

        private static bool AsciiToBin(byte[] bIn, int startIn, ref byte[] bOut, ref  int lengthOut)
        {

            int cbBin = bIn.Length;
            byte[] bTemp = new byte[3];

            if (isASCII4(bIn, startIn))
            {
                UnPack3(bIn, startIn, bTemp, 0);
            }
            else
            {
                lengthOut = 0;
                return false;
            }

            // Rebuilds the 24-bit byte count that BinToAscii wrote as the header.
            int cbData = (int)(((bTemp[0]) << 16) | ((bTemp[1]) << 8) | (bTemp[2]));

            // The characters after the flag must number exactly what BinToAscii would produce for
            // that count, so truncated or extended input is rejected.
            if (bIn.Length - startIn != LengthInAscii(cbData))
            {
                lengthOut = 0;
                return false;
            }


            if (lengthOut < cbData + 3)
            {
                lengthOut = cbData + 3;
                return false;
            }


            //end of test
            int i = 4 + startIn; int j = 0; 			//indezes
            // Every 4-character group must lie in the packed range; otherwise the result is
            // rejected with length 0.
            while (i < cbBin)
            {
                if (isASCII4(bIn, i))
                {
                    UnPack3(bIn, i, bOut, j);
                }
                else
                {
                    lengthOut = 0;
                    return false;
                }

                i = i + 4;
                j = j + 3;
            }
            lengthOut = cbData;
            return true;
        }

        private byte[] EncodeString(string str)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(str);
            return bytes;
        }

        private string DecodeString(byte[] bytes)
        {
            string str = Encoding.Unicode.GetString(bytes);
            return str;
        }

        static private byte HIBYTE (short s)
        {
            return (byte)(((s) >> 8) & 0xFF);
        }

        static private short HIWORD (int l)
        {
            return (short)(((l) >> 16) & 0xFFFF);
        }

        static private byte LOBYTE (short s)
        {
            return (byte)(s);
        }

        static private short LOWORD (int l)
        {
            return (short)(l);
        }


        /// <summary>
        /// Rounds up to whole groups of 3 bytes at 4 characters each, plus 4 for the header; 5
        /// bytes give 2 groups, so 12 characters.
        /// </summary>
        static private int LengthInAscii(int cbBin)
        {
            int cbAscii = cbBin;
            cbAscii += 2;
            cbAscii /= 3;
            cbAscii *= 4;
            cbAscii += 4;
            return cbAscii;
        }

        /// <summary>
        /// Splits 24 bits into four 6-bit values. The first byte's low 6 bits form the first
        /// character. Its top 2 bits go to bits 4-5 of the second, joined by the second byte's low
        /// nibble. The second byte's high nibble and the third byte's top 2 bits form the third,
        /// and the third byte's low 6 bits form the fourth. Adding 0x30 keeps each character in
        /// 0x30..0x6F.
        /// </summary>
        static private void Pack3(byte[] InBuf, int startIn, byte[] OutBuf, int startOut)
        {
            OutBuf[startOut] = (byte)(InBuf[startIn] & 0x3F);
            OutBuf[1+startOut] = (byte)((InBuf[startIn] >> 2) & 0x30);
            OutBuf[1+startOut] |= (byte)(InBuf[1+startIn] & 0x0F);
            OutBuf[2+startOut] = (byte)((InBuf[1+startIn] >> 4) & 0x0F);
            OutBuf[2+startOut] |= (byte)((InBuf[2+startIn] >> 2) & 0x30);
            OutBuf[3+startOut] = (byte)(InBuf[2+startIn] & 0x3F);

            OutBuf[startOut] += (byte)(0x30);
            OutBuf[1+startOut] += (byte)(0x30);
            OutBuf[2+startOut] += (byte)(0x30);
            OutBuf[3+startOut] += (byte)(0x30);
        }

        /// <summary>
        /// Reverses Pack3 after subtracting 0x30 from each character.
        /// </summary>
        static private void UnPack3(byte[] InBuf, int startIn, byte[] OutBuf, int startOut)
        {
            byte[] xtemp = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                xtemp[i] = (byte)(InBuf[i+startIn]);
                xtemp[i] -= (byte)(0x30);   //ASCII to binary
            }

            OutBuf[startOut] =
            (byte)(xtemp[0]|(((xtemp[1])&0x30)<<2));
            OutBuf[1+startOut] =
            (byte)((xtemp[1]&0x0F) | (xtemp[2]&0x0F)<<4);
            OutBuf[2+startOut] =
            (byte)((xtemp[3]) | (xtemp[2]&0x30)<<2);
        }

        static private bool isASCII4(byte[] ach, int index)
        {
            // Passes when each byte minus '0' is 0..63, that is 0x30..0x6F, the range Pack3
            // produces; smaller bytes give negative differences whose bits 6-7 are set, so they
            // fail.
            int accept = 0xc0;	//valid range: 0x30 thru 0x7f

            return ((accept & (ach[index  ] - ZERO)) == 0
                && (accept & (ach[1+index] - ZERO)) == 0
                && (accept & (ach[2+index] - ZERO)) == 0
                && (accept & (ach[3+index] - ZERO)) == 0);
        }
    }
}
