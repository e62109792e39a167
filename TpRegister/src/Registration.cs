/*
 * Checks a licence key: the hex key is decrypted by a stream cipher of three shift registers and
 * must then start with the licensee's first two and last two characters. Three formats are tried
 * in turn: a plain user count under a key both products share, then a dated count and a
 * version-bound count under keys the product picks. The first whose decrypted text starts with the
 * prefix decides, and one Crypt instance does every decryption.
 */
using System;
using System.Reflection;

namespace TpRegister
{
    public class Registration
    {
        /// <summary>
        /// SetKey shifts a key into the registers' current values without resetting them, so
        /// register state after SetKey depends on the instance's earlier calls as well as on the
        /// key.
        /// </summary>
        internal class Crypt
        {
            private ulong m_LFSR_A = 0x13579BDF;
            private ulong m_LFSR_B = 0x2468ACE0;
            private ulong m_LFSR_C = 0xFDB97531;

            private const ulong m_Mask_A = 0x80000062;
            private const ulong m_Mask_B = 0x40000020;
            private const ulong m_Mask_C = 0x10000002;

            private const ulong m_Rot0_A = 0x7fffffff;
            private const ulong m_Rot0_B = 0x3fffffff;
            private const ulong m_Rot0_C = 0x0fffffff;

            private const ulong m_Rot1_A = 0x80000000;
            private const ulong m_Rot1_B = 0xc0000000;
            private const ulong m_Rot1_C = 0xf0000000;

            private string m_csKey = "";

            private void SetKey(string csKey)
            {
                //	12 Zeichen, 4x3 Werte LFSR A,B,C

                m_csKey = csKey;
                string csTmp = m_csKey.Equals("") ? "CÈ!Óô³\x0010'\t" + "ª\x0018V" : m_csKey;

                int iCnt = 0;
                // A short key repeats its own characters from the start, "abcde" becoming
                // "abcdeabcdeab"; characters past the twelfth are never used.
                while (csTmp.Length < (3 * 4))
                {
                    csTmp += csTmp[iCnt];
                    iCnt++;
                }

                iCnt = 0;
                while (iCnt < 4)
                {
                    m_LFSR_A = m_LFSR_A << 8 | csTmp[iCnt];
                    m_LFSR_B = m_LFSR_B << 8 | csTmp[iCnt + 4];
                    m_LFSR_C = m_LFSR_C << 8 | csTmp[iCnt + 8];
                    iCnt++;
                }

                // A zero register would never leave zero, as a low bit of 0 only shifts it right,
                // so zero is replaced by the field's starting value.
                if (0 == m_LFSR_A) m_LFSR_A = 324508639;
                if (0 == m_LFSR_B) m_LFSR_B = 610839776;
                if (0 == m_LFSR_C) m_LFSR_C = 4256789809;

            }

            /// <summary>
            /// Makes one keystream byte from eight steps: A always steps, its low bit picks whether
            /// B or C steps, and the XOR of the latest output bits of B and C fills the byte from
            /// its top bit down.
            /// </summary>
            private char TransformChar(char cTarget)
            {
                uint iBit;
                char cByte = '\0';
                ulong ulBitB = m_LFSR_B & 1;
                ulong ulBitC = m_LFSR_C & 1;

                for (iBit = 0; iBit < 8; iBit++)
                {
                    if (1 == (m_LFSR_A & 1))
                    {
                        m_LFSR_A = (m_LFSR_A ^ m_Mask_A) >> 1 | m_Rot1_A;
                        if (1 == (m_LFSR_B & 1))
                        {
                            m_LFSR_B = (m_LFSR_B ^ m_Mask_B) >> 1 | m_Rot1_B;
                            ulBitB = 1;
                        }
                        else
                        {
                            m_LFSR_B = m_LFSR_B >> 1 & m_Rot0_B;
                            ulBitB = 0;
                        }
                    }
                    else
                    {

                        m_LFSR_A = m_LFSR_A >> 1 & m_Rot0_A;
                        if (1 == (m_LFSR_C & 1))
                        {
                            m_LFSR_C = (m_LFSR_C ^ m_Mask_C) >> 1 | m_Rot1_C;
                            ulBitC = 1;
                        }
                        else
                        {
                            m_LFSR_C = m_LFSR_C >> 1 & m_Rot0_C;
                            ulBitC = 0;
                        }
                    }

                    cByte = (char)((uint)(cByte << 1) | ulBitB ^ ulBitC);
                }

                // cByte is at most 0xFF, so only the low eight bits of the character change.
                cTarget = (char)(cTarget ^ cByte);

                // A zero result is XORed back, so the output holds a NUL only where the input was
                // NUL and the byte was 0.
                if ('\0' == cTarget) cTarget = (char)(cTarget ^ cByte);

                return cTarget;
            }

            public string BinaryTransform(string csKey, string csTarget)
            {
                SetKey(csKey);

                int iTargets = csTarget.Length;
                string csReturn = "";

                for (int iTargetLen = 0; iTargetLen < iTargets; iTargetLen++)
                {
                    char cTarget = csTarget[iTargetLen];
                    cTarget = TransformChar(cTarget);
                    csReturn = csReturn + cTarget;
                }

                return csReturn;
            }

            /// <summary>
            /// Two hex digits become one character from 0 to 255, "41" becoming character 65; an
            /// odd length or a non-hex digit throws.
            /// </summary>
            public string HexToBin(string csString)
            {
                string csReturn = "";
                int iLen = csString.Length;
                for (int iCount = 0; iCount < iLen; iCount = iCount + 2)
                {
                    char c = (char)byte.Parse(csString.Substring(iCount, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    csReturn = csReturn + c;
                }

                return csReturn;
            }
        }

        /// <summary>
        /// returns false if the license is invalid
        /// </summary>
        public static bool VerifyApplicationLicense(string applicationKey, string licensedFor, string licenseKey, out int licenseCount,
            out DateTime validUntil, out string validForVersion)
        {		
            string csKey=string.Empty;
            string csVersionKey=string.Empty;
            string csPrefix;
            licenseCount = 0;
            validUntil = DateTime.MaxValue;
            validForVersion = string.Empty;

            // The product picks the keys of the dated and versioned formats; any other product
            // fails at once.
            switch (applicationKey)
            {
                case "Tp":
                    csKey = "88A883E582AED44BBAA2B5F3AFEE";
                    csVersionKey = "88A98BCC8789C964BA94AFEFA9B4";
                    break;
                case "One":
                    csKey = "93AF8BC68988FC4AB3C685EBA9F4";
                    csVersionKey = "9EA89AE5BF95C812909CA5";
                    break;
                default:
                    return false;
            }



            try
            {
                //E-Mail-Adresse und License-Key entschlüsseln
                Crypt mycrypt = new Crypt();
                // "abcdef" gives "abef" and "abc" gives "abbc"; fewer than two characters throws,
                // which ends in false.
                csPrefix = licensedFor.Substring(0, 2) + licensedFor.Substring(licensedFor.Length - 2);

                // Plain format: the licence key is decrypted with a key that is first produced on
                // the same instance from the built-in hex string.
                string csPropertyCrypt = mycrypt.BinaryTransform(mycrypt.BinaryTransform(string.Empty, mycrypt.HexToBin("AA526FDDC27A88D75771A8F833945E")), mycrypt.HexToBin(licenseKey));
                if (csPropertyCrypt.StartsWith(csPrefix))
                {
                    // Character 5, as a one-character key, decrypts the hex user count from index
                    // 7 to the end; a zero count fails.
                    licenseCount = int.Parse(mycrypt.BinaryTransform(System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(new char[] { csPropertyCrypt[5] })), mycrypt.HexToBin(csPropertyCrypt.Substring(7))));
                    return licenseCount != 0;
                }
                else
                {

                    // License8
                    csPropertyCrypt = mycrypt.BinaryTransform(mycrypt.BinaryTransform(string.Empty, mycrypt.HexToBin(csKey)), mycrypt.HexToBin(licenseKey));
                    if (csPropertyCrypt.StartsWith(csPrefix))
                    {
                        // Dated format: the last character must repeat character 4.
                        if (!csPropertyCrypt.EndsWith(csPropertyCrypt[4].ToString()))
                            return false;
                        // The hex count, keyed by character 4, lies between index 5 and the last
                        // '°', and the day count lies after it, without the final character. For a
                        // length of 20 with '°' at 14, that is 5–13 and 15–18; no '°' throws.
                        int iFirstSep = csPropertyCrypt.LastIndexOf('°');
                        licenseCount = int.Parse(mycrypt.BinaryTransform(System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(new char[] { csPropertyCrypt[4] })), mycrypt.HexToBin(csPropertyCrypt.Substring(5, iFirstSep - 5))));
                        int iDaysUntil = int.Parse(csPropertyCrypt.Substring(iFirstSep + 1,
                                                                             csPropertyCrypt.Length - iFirstSep - 2));
                        validUntil = new System.DateTime(2009, 1, 1).AddDays(iDaysUntil);
                        return licenseCount != 0;
                    }

                    // Read only after the plain and dated formats fail; a null entry assembly
                    // throws and so fails.
                    Version version = Assembly.GetEntryAssembly().GetName().Version;
                    string verstring = version.Major + "." + version.Minor;

                    // Major.Minor cut to three characters plus "x": 3.12 gives "3.1x", 3.5 gives
                    // "3.5x", 10.2 gives "10.x".
                    verstring = verstring.Substring(0, 3) + "x";

                    csPropertyCrypt = mycrypt.BinaryTransform(mycrypt.BinaryTransform(string.Empty, mycrypt.HexToBin(csVersionKey)), mycrypt.HexToBin(licenseKey));
                    if (csPropertyCrypt.StartsWith(csPrefix))
                    {
                        // Versioned format: the dated layout moved one place right, with character
                        // 5 as check and key; the tail turns '/' into '.', "3/1" giving "3.1x",
                        // which must match.
                        if (!csPropertyCrypt.EndsWith(csPropertyCrypt[5].ToString()))
                            return false;
                        int iFirstSep = csPropertyCrypt.LastIndexOf('°');
                        licenseCount = int.Parse(mycrypt.BinaryTransform(System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(new char[] { csPropertyCrypt[5] })), mycrypt.HexToBin(csPropertyCrypt.Substring(6, iFirstSep - 6))));
                        validForVersion = csPropertyCrypt.Substring(iFirstSep + 1,
                                                                             csPropertyCrypt.Length - iFirstSep - 2).Replace('/', '.') + "x";
                        return licenseCount != 0 && validForVersion == verstring;
                    }
                }


                return false;

            }
            catch (Exception)
            {
                // Out values keep what was set before the fault, so licenseCount can be non-zero
                // on a false.
                return false;
            }

        }
    }
}
