using System.Security.Cryptography;
using System.Text;

namespace AraCrypt
{
    /// <summary>
    /// MD5 hashes of passwords, as stored in IUser.Md5PassHash.
    /// </summary>
    public static class Md5Crypt
    {
        /// <summary>
        /// Returns the MD5 hash of the UTF-8 bytes of the text as lower-case hex digits; null for null.
        /// </summary>
        public static string ComputeHash(string text)
        {
            if (text == null)
                return null;

            using (MD5 md5 = MD5.Create())
            {
                StringBuilder hex = new StringBuilder(32);
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    hex.Append(b.ToString("x2"));
                return hex.ToString();
            }
        }
    }
}
