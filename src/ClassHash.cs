/*
 * Produces lowercase hexadecimal digests of a string or a file with MD5, SHA-1, SHA-256, SHA-384
 * or SHA-512. Each public method calls a private method that returns the raw hash bytes and then
 * passes them to GetBytesAsHexString. Failures do not surface as exceptions: the byte methods
 * return null, and the hex conversion turns null into an empty string.
 */
using System;
using System.Linq;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using System.IO;

namespace TranslationKIT
{
    class ClassHash
    {
        /// <summary>
        /// Selects the algorithm. A value outside these five matches no branch and gives an empty
        /// result.
        /// </summary>
        public enum HASH_TYPE
        {
            HTP_MD5 = 0,
            HTP_SHA1 = 1,
            HTP_SHA2_256 = 2, // SHA-256
            HTP_SHA2_384 = 3, // SHA-384
            HTP_SHA2_512 = 4, // SHA-512
        };

        public string GetHashStringFromString(string sString, HASH_TYPE tType)
        {
            return GetBytesAsHexString(GetHashFromString(tType, sString));
        }

        public string GetHashStringFromFile(string sFileName, HASH_TYPE tType)
        {
            return GetBytesAsHexString(GetHashFromFile(tType, sFileName));
        }

        /// <summary>
        /// Hashes the string as UTF-8 bytes. Any exception is caught, and the result stays null.
        /// </summary>
        private byte[] GetHashFromString(HASH_TYPE tType, string sString)
        {
            byte[] baStringBytes = null;
            byte[] baOutputBytes = null;

            try
            {
                if (tType == HASH_TYPE.HTP_MD5)
                {
                    MD5 tMD5 = MD5.Create();
                    baStringBytes = GetStringBytes(sString);
                    baOutputBytes = tMD5.ComputeHash(baStringBytes);
                }
                else if (tType == HASH_TYPE.HTP_SHA1)
                {
                    SHA1 tSHA1 = SHA1.Create();
                    baStringBytes = GetStringBytes(sString);
                    baOutputBytes = tSHA1.ComputeHash(baStringBytes);
                }
                else if (tType == HASH_TYPE.HTP_SHA2_256)
                {
                    SHA256 tSHA256 = SHA256.Create();
                    baStringBytes = GetStringBytes(sString);
                    baOutputBytes = tSHA256.ComputeHash(baStringBytes);
                }
                else if (tType == HASH_TYPE.HTP_SHA2_384)
                {
                    SHA384 tSHA384 = SHA384.Create();
                    baStringBytes = GetStringBytes(sString);
                    baOutputBytes = tSHA384.ComputeHash(baStringBytes);
                }
                else if (tType == HASH_TYPE.HTP_SHA2_512)
                {
                    SHA512 tSHA512 = SHA512.Create();
                    baStringBytes = GetStringBytes(sString);
                    baOutputBytes = tSHA512.ComputeHash(baStringBytes);
                }
            }
            catch (Exception)
            {
            }

            return baOutputBytes;
        }

        /// <summary>
        /// If the file cannot be opened, GetStream returns null and ComputeHash throws on the null
        /// stream; the catch closes any open stream and the method returns null. With a type
        /// outside the enum no stream is opened, so the Close call throws and the method also
        /// returns null.
        /// </summary>
        private byte[] GetHashFromFile(HASH_TYPE tType, string sFileName)
        {
            FileStream fsFileStream = null;
            byte[] baOutputBytes = null;

            try
            {
                if (tType == HASH_TYPE.HTP_MD5)
                {
                    MD5 tMD5 = MD5.Create();
                    fsFileStream = GetStream(sFileName);
                    baOutputBytes = tMD5.ComputeHash(fsFileStream);
                }
                else if (tType == HASH_TYPE.HTP_SHA1)
                {
                    SHA1 tSHA1 = SHA1.Create();
                    fsFileStream = GetStream(sFileName);
                    baOutputBytes = tSHA1.ComputeHash(fsFileStream);
                }
                else if (tType == HASH_TYPE.HTP_SHA2_256)
                {
                    SHA256 tSHA256 = SHA256.Create();
                    fsFileStream = GetStream(sFileName);
                    baOutputBytes = tSHA256.ComputeHash(fsFileStream);
                }
                else if (tType == HASH_TYPE.HTP_SHA2_384)
                {
                    SHA384 tSHA384 = SHA384.Create();
                    fsFileStream = GetStream(sFileName);
                    baOutputBytes = tSHA384.ComputeHash(fsFileStream);
                }
                else if (tType == HASH_TYPE.HTP_SHA2_512)
                {
                    SHA512 tSHA512 = SHA512.Create();
                    fsFileStream = GetStream(sFileName);
                    baOutputBytes = tSHA512.ComputeHash(fsFileStream);
                }
                // Closing here releases the file handle after a successful hash; the catch below
                // handles the failure path.
                fsFileStream.Close();
            }
            catch (Exception)
            {
                if (fsFileStream != null) fsFileStream.Close();
            }

            return baOutputBytes;
        }

        /// <summary>
        /// A null string makes GetBytes throw, so it is hashed as zero bytes, the same as an empty
        /// string.
        /// </summary>
        private byte[] GetStringBytes(string sString)
        {
            try
            {
                return Encoding.UTF8.GetBytes(sString);
            }
            catch (Exception)
            {
                return new byte[0];
            }
        }

        /// <summary>
        /// Each byte becomes two lowercase hex digits, e.g. 10 becomes 0a, so a 32-byte SHA-256
        /// digest gives 64 characters. Null input gives an empty string.
        /// </summary>
        private string GetBytesAsHexString(byte[] baInput)
        {
            StringBuilder sbResult = new StringBuilder();
            if (baInput == null)
            {
                return "";
            }
            for (Int32 a1 = 0; a1 < baInput.Length; a1++)
            {
                sbResult.Append(baInput[a1].ToString("x2"));
            }
            return sbResult.ToString();
        }

        /// <summary>
        /// Opens the file read-only. Any failure, such as a missing file or denied access, returns
        /// null instead of throwing.
        /// </summary>
        private FileStream GetStream(string sFileName)
        {
            try
            {
                return File.OpenRead(sFileName);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
