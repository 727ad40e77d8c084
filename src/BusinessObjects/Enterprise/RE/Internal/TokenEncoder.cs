using System;
using System.Text;
using System.Collections;

namespace BusinessObjects.Enterprise.RE.Internal
{
    /// <summary>    
    /// This class is used to encode any string as properly as possible as the way it is encoded by .NET encoder
    /// This class is used in Report Engine SDK forming the hrefs to store in persistent storage. These hrefs are
    /// later read while cloning a report based on the persistent token.    
    /// </summary>
    public class TokenEncoder
    {
        /// <summary>
        /// Every encoded token starts with this marker. Decode uses it to tell encoded tokens from
        /// plain ones, and returns plain ones unchanged.
        /// </summary>
        private static string encTokenMarker = "("; 
        private static char[] Digits = {
                                           '0', '1', '2', '3', '4', '5', '6', '7',
                                           '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'
                                       };

        private static BitArray DontNeedEncoding;

        /// <summary>
        /// Encode the string with the format _(HEX HEX)
        /// Here each HEX pairs would be a token that is not acceeptable 
        /// by the URL Encoding scheme
        /// This would be used by SDK Server to form the PersistenceToken 
        /// to save a report instance
        /// </summary>
        public static string Encode(string sStr)
        {
            try
            {
                byte[] bUnicodeToEncode = System.Text.Encoding.UTF8.GetBytes(sStr);

                int nStrLen = bUnicodeToEncode.Length;
                // Three characters per byte covers the case where every byte becomes an "_HH"
                // escape.
                System.Text.StringBuilder sEncodedStrBuilder = new System.Text.StringBuilder (nStrLen * 3);
                //Add an encoding token marker ( -> to mark the token encoding
                sEncodedStrBuilder.Append(encTokenMarker);

                for (int i = 0; i < nStrLen; i++) 
                {
                    int nParseInt = bUnicodeToEncode[i];
                    if (nParseInt < 0) 
                    {
                        nParseInt += 256;
                    }
                    if (DontNeedEncoding.Get(nParseInt)) 
                    {
                        sEncodedStrBuilder.Append((char) nParseInt);
                    }	
                    else 
                    {
                        // Each escaped byte becomes '_' plus two uppercase hex digits. Example:
                        // byte 0xC3 gives nDigHi 12 and nDigLow 3, written as "_C3".
                        int nDigLow = nParseInt & 0xf;
                        int nDigHi = (nParseInt & 0xf0) >> 4;
                        sEncodedStrBuilder.Append('_');
                        sEncodedStrBuilder.Append(Digits[nDigHi]);
                        sEncodedStrBuilder.Append(Digits[nDigLow]);
                    }
                }
                string sEncodedStr = sEncodedStrBuilder.ToString();
                return (sEncodedStr);
            }
            catch (System.Exception)
            {
                // Any failure, such as a null argument to GetBytes, returns the input unchanged
                // and without the marker.
                return sStr;
            }
        }


        /// <summary>
        /// Decode the string with the format _(HEX HEX)
        /// Here each HEX pairs would be a token that was not acceeptable 
        /// by the URL Encoding scheme and was encoded by TokenEncoder.Encode(String)
        /// This would be used by SDK Server to get back a clone of the report 
        /// instance from a PersistenceToken 
        /// </summary>
        public static string Decode(string sEncodedStrX)
        {
            try
            {
                int cmpResult = String.CompareOrdinal(sEncodedStrX,0,encTokenMarker,0,encTokenMarker.Length);
                if (cmpResult !=0)
                {
                    // Decoding of an unencoded token.
                    return sEncodedStrX;
                }

                string sEncodedStr = sEncodedStrX.Substring(encTokenMarker.Length);

                int strLen = sEncodedStr.Length;
                // Sized to the escaped length, which bounds the byte count because each "_HH"
                // yields one byte. count holds the number actually filled.
                Byte[] utfBytes = new Byte[strLen];
                int count = 0;
                int i;
                char c;
                char ch1,ch2;
                int dig1,dig2,dig;
                for (i = 0; i < strLen; i++)
                {
                    c = sEncodedStr[i];
                    if (c == '_') 
                    {
                        // A '_' consumes the next two characters. If they are missing, the indexer
                        // throws and the catch returns the whole input unchanged.
                        ch1 = sEncodedStr[i = i + 1];
                        ch2 = sEncodedStr[i = i + 1];
                        if (ch1 > '9')
                        {
                            if (ch1 >= 'A')
                            {
                                dig1 = (ch1 - 'A') + 10;
                            }
                            else
                            {
                                dig1 = (ch1 - 'a') + 10;
                            }
                        }
                        else
                        {
                            dig1 = ch1 - '0';
                        }

                        if (ch2 > '9')
                        {
                            if (ch2 >= 'A')
                            {
                                dig2 = (ch2 - 'A') + 10;
                            }
                            else
                            {
                                dig2 = (ch2 - 'a') + 10;
                            }
                        }
                        else
                        {
                            dig2 = ch2 - '0';
                        }
                        // Example: "_C3" gives dig1 12 and dig2 3, so dig = (12 << 4) + 3 = 195
                        // (0xC3).
                        dig = (dig1 << 4) + dig2;
                        c = (char) dig;
                    }
                    // Characters outside an escape are stored as their low byte.
                    utfBytes[count] = (byte) c;		
                    count++;
                }

                // Only the first count bytes are decoded, because utfBytes can be longer than the
                // filled part.
                string str = System.Text.Encoding.UTF8.GetString(utfBytes, 0, count);

                return str;
            }
            catch (System.Exception)
            {
                return sEncodedStrX;
            }
        }
    }
}
