using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WinAppLauncher.Helpers
{
    /// <summary>
    /// This is the read-only decoder utility used where the application checks the licence codes.
    /// </summary>
    class KeyDecoder
    {
        /// <summary>
        /// Each set lists a key-byte position and the three parameters used to derive that byte
        /// from the seed. Only the positions listed here are verified.
        /// </summary>
        private KeyByteSet[] m_keyByteSets =
            new KeyByteSet[]
            {
                new KeyByteSet(3, 19, 182, 32),
                new KeyByteSet(7, 77, 240, 102)
            };
        /// <summary>
        /// The total number of key-byte pairs in the key. It fixes the expected length in
        /// CheckKeyChecksum: 12 + 2 × 9 = 30 hex characters.
        /// </summary>
        private int m_nEncoderKeyByteSetCount = 9; 

        public enum eLicenceCheckResult
        {
            eKeyGood,
            eKeyInvalid,
            eKeyBlackListed,
            eKeyPhoney,
            eKeySeedMismatch
        }

        public KeyDecoder()
        {
        }

        internal class KeyChecker
        {
            /// <summary>
            /// Checks the key's structure first, then requires the dash-free key to start with the
            /// user id's hash as 8 uppercase hex digits. Any other failure keeps its own result.
            /// </summary>
            public eLicenceCheckResult CheckKey(string sKey, string sUserId, KeyByteSet[] keyByteSetsToCheck, int totalKeyByteSets, string[] blackListedSeeds)
            {
                eLicenceCheckResult licenceCheckResult = CheckKey(sKey, keyByteSetsToCheck, totalKeyByteSets, blackListedSeeds);
                if (licenceCheckResult == eLicenceCheckResult.eKeyGood)
                {
                    uint key = SuperFastHashSimple.GetHashCode(sUserId);
                    string str = key.ToString("X8");
                    // Only dashes are stripped here and case is not folded. The X8 output is
                    // uppercase, so a lowercase key fails this comparison.
                    if (!sKey.Replace("-", string.Empty).StartsWith(str))
                    {
                        licenceCheckResult = eLicenceCheckResult.eKeySeedMismatch;
                    }
                }
                return licenceCheckResult;
            }

            /// <summary>
            /// The order of checks is checksum, then blacklist, then seed parse, then key bytes.
            /// Each stage narrows the result from Invalid to BlackListed, Phoney or Good.
            /// </summary>
            public eLicenceCheckResult CheckKey(string key, KeyByteSet[] keyByteSetsToCheck, int totalKeyByteSets, string[] blackListedSeeds)
            {
                key = FormatKeyForComparison(key);
                
                // Assume a bad key.
                eLicenceCheckResult keyCheckResult = eLicenceCheckResult.eKeyInvalid;
                if (CheckKeyChecksum(key, totalKeyByteSets))
                {
                    if (blackListedSeeds != null && blackListedSeeds.Length > 0)
                    {
                        for (int i = 0; i < blackListedSeeds.Length; i++)
                        {
                            // A prefix match on the normalized key. Later matches only repeat the
                            // same result.
                            if (key.StartsWith(blackListedSeeds[i]))
                            {
                                keyCheckResult = eLicenceCheckResult.eKeyBlackListed;
                            }
                        }
                    }
                    if (keyCheckResult != eLicenceCheckResult.eKeyBlackListed)
                    {
                        // Next, assume a phoney key.
                        keyCheckResult = eLicenceCheckResult.eKeyPhoney;
                        int seed;
                        // The first 8 hex characters are the seed. If they fail to parse, the
                        // result stays eKeyPhoney.
                        if (Int32.TryParse(key.Substring(0, 8), NumberStyles.HexNumber, null, out seed))
                        {
                            foreach (KeyByteSet keyByteSet in keyByteSetsToCheck)
                            {
                                int position = GetKeySubstringStart(keyByteSet.KeyByteNo);
                                if (position - 1 > key.Length)
                                {
                                    throw new InvalidOperationException(
                                        "The KeyByte check position is out of range. You may have specified a check KeyByteNo" +
                                        " that did not exist in the original key generation.");
                                }
                                // Compares two uppercase hex characters. The ToString("X2") form
                                // matches because the key was upper-cased.
                                string shouldBeEqualToThis = key.Substring(position, 2);
                                byte evaluatesToThis = GetKeyByte(seed, keyByteSet.KeyByteA, keyByteSet.KeyByteB, keyByteSet.KeyByteC);
                                if (!shouldBeEqualToThis.Equals(evaluatesToThis.ToString("X2")))
                                {
                                    // Stops at the first mismatch and returns eKeyPhoney.
                                    return keyCheckResult;
                                }
                            } // end foreach for which key bytes we want to check
                            keyCheckResult = eLicenceCheckResult.eKeyGood;
                        } // end if 8 characters are actually hex characters
                    } // end if not black listed
                }// end first CheckKeyChecksum
                return keyCheckResult;

            }
            /// <summary>
            /// Hex offset of a key byte in the dash-free key. Byte 1 sits at 8, straight after the
            /// 8-character seed.
            /// </summary>
            private int GetKeySubstringStart(int keyByteNo)
            {
                return keyByteNo * 2 + 6;
            }

            public bool CheckKeyChecksum(string key, int totalKeyByteSets)
            {
                bool bKeyChecksummed = false;
                string formattedKey = FormatKeyForComparison(key);
                // Length must be 8 seed + 2 × totalKeyByteSets + 4 checksum characters. Anything
                // else is invalid without further work.
                if (formattedKey.Length == 12 + 2 * totalKeyByteSets)
                {
                    // The checksum is stored in the last 4 hex characters of the key.
                    int length = formattedKey.Length - 4;
                    string oldChecksum = formattedKey.Substring(length, 4);
                    string checkThis = formattedKey.Substring(0, length);
                    bKeyChecksummed = GetChecksum(checkThis).Equals(oldChecksum);
                }
                return bKeyChecksummed;
            }

            /// <summary>
            /// This function makes sure that the key can be used for -either- upper/lower comparison purposes for the
            /// actual key itself (charactes 0-7) or comparison of the checksum. It essentiall strips out dashes.
            /// </summary>
            private static string FormatKeyForComparison(string key)
            {
                if (key == null)
                {
                    key = string.Empty;
                }
                // Removes surrounding whitespace, upper-cases, and strips dashes and spaces, so
                // grouped and ungrouped forms compare the same. Null becomes empty.
                return key.Trim().ToUpper().Replace("-", string.Empty).Replace(" ", string.Empty);
            }

            /// <summary>
            /// This function computes the expected KeyByte from the seed (first 8 hex characters)
            /// and the three parameters of the key byte set.
            /// </summary>
            private byte GetKeyByte(long seed, byte a, byte b, byte c)
            {
                // I picked 25 and 3 as there are reasonable. A has to be done a modulo operator as you want to figgure out
                // what to remove from the encrypted key in mask.
                int maskBitsToRemove = a % 25;

                // SKip 3 at a time means you have variations from 0<=b<3 which is reasonable.
                int skipBits = b % 3;
                long result;
                
                // In C#, & binds tighter than ^, so the masked shift is XORed with the second
                // term. The cast to byte then keeps only the low 8 bits.
                if (a % 2 == 0)
                {
                    result = ((seed >> maskBitsToRemove) & 0xFF ^ ((seed >> skipBits) | c));
                }
                else
                {
                    result = ((seed >> maskBitsToRemove) & 0xFF ^ ((seed >> skipBits) & c));
                }
                return (byte)result;
            }

            /// <summary>
            /// Fletcher-16 Checksum used. (See http://en.wikipedia.org/wiki/Fletcher%27s_checksum) Value returned is HEX string
            /// of the 16-bit representation.
            /// </summary>
            private string GetChecksum(string str)
            {
                // Starts from non-zero seeds, so the result differs from a plain Fletcher-16 over
                // the same text.
                ushort sum1 = 0x56;
                ushort sum2 = 0xAF;

                if (str.Length > 0)
                {
                    for (int i = 0; i < str.Length; i++)
                    {
                        // Reduces modulo 255 by subtraction, which holds each sum within 0 to 255.
                        // Convert.ToByte throws for a character above 255.
                        sum2 += Convert.ToByte(str[i]);
                        if (sum2 > 0xFF)
                            sum2 -= 0xFF;

                        sum1 += sum2;
                        if (sum1 > 0xFF)
                            sum1 -= 0xFF;
                    }
                }
                // sum1 becomes the high byte and sum2 the low byte. The result is rendered as 4
                // uppercase hex characters to match the key's tail.
                ushort result = (ushort)((sum1 << 8) + sum2);
                return result.ToString("X4");
            }
        } // end internal class KeyChecker

        internal class KeyByteSet
        {
            public KeyByteSet(int keyByteNo, byte keyByteA, byte keyByteB, byte keyByteC)
            {
                KeyByteNo = keyByteNo;
                KeyByteA = keyByteA;
                KeyByteB = keyByteB;
                KeyByteC = keyByteC;
            }

            public int KeyByteNo { get; private set; }
            public byte KeyByteA { get; private set; }
            public byte KeyByteB { get; private set; }
            public byte KeyByteC { get; private set; }
        } // end class KeyByteSet

        /// <summary>
        /// Only the user id and key are needed. No blacklist is passed, so eKeyBlackListed cannot
        /// occur here.
        /// </summary>
        public eLicenceCheckResult CheckProductKey(string sUserId, string sProductKey)
        {
            KeyChecker keyChecker = new KeyChecker();
            return keyChecker.CheckKey(sProductKey, sUserId, m_keyByteSets, m_nEncoderKeyByteSetCount, null);
        }

        #region Copied From Licence Key used to process second half of key

        /// <summary>
        /// Decrypts the cipher data with the given key and initialisation vector.
        /// </summary>
        public static byte[] Decrypt(byte[] cipherData, byte[] key, byte[] iv)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = key;
            alg.IV = iv;
            CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            cs.Close();
            byte[] decryptedData = ms.ToArray();
            return decryptedData;
        }

        internal static class SuperFastHashSimple
        {
            public static uint GetHashCode(string sStringToHash)
            {
                // Hashes the UTF-16 little-endian bytes, two per character. A 2-character id gives
                // 4 bytes, which is exactly one main-loop pass.
                return GetHashCode(Encoding.Unicode.GetBytes(sStringToHash));
            }

            public static uint GetHashCode(byte[] bytesToHash)
            {
                int remainingBytes = bytesToHash.Length;
                if (remainingBytes == 0)
                {
                    return 0;
                }

                uint hash = Convert.ToUInt32(remainingBytes);

                // Main loop
                int remainder = remainingBytes & 3;
                int roundedLoopLength = remainingBytes >> 2;
                int index = 0;
                for (; roundedLoopLength > 0; roundedLoopLength--)
                {
                    // All arithmetic is on uint and wraps on overflow, which the hash relies on.
                    // Changing any shift alters every stored key's prefix.
                    hash += BitConverter.ToUInt16(bytesToHash, index);
                    uint tmp = ((uint)BitConverter.ToUInt16(bytesToHash, index + 2) << 11) ^ hash;
                    hash = (hash << 16) ^ tmp;
                    hash += hash >> 11;
                    index += 4;
                }

                switch (remainder)
                {
                    case 3: hash += BitConverter.ToUInt16(bytesToHash, index);
                            hash ^= hash << 16;
                            hash ^= ((uint)bytesToHash[index + 2] << 18);
                            hash += hash >> 11;
                            break;

                    case 2: hash += BitConverter.ToUInt16(bytesToHash, index);
                            hash ^= hash << 11;
                            hash += hash >> 17;
                            break;

                    case 1: hash += bytesToHash[index];
                            hash ^= hash << 10;
                            hash += hash >> 1;
                            break;
                }

                // Force "avalanching" of final bits
                hash ^= hash << 3;
                hash += hash >> 5;
                hash ^= hash << 4;
                hash += hash >> 17;
                hash ^= hash << 25;
                hash += hash >> 6;

                return hash;
            } // end function GetHashCode
        } // end class SuperFastHashSimple
        #endregion Copied From Licence Key used to process second half of key
    } // end class KeyDecoder
} // end namespace
