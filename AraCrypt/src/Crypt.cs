using System.Text;

namespace de.prilavia.low.crypt.AraCrypt
{
    /// <summary>
    /// The stream cipher of TpRegister's Registration (BinaryTransform, HexToBin), with BinToHex for storing its output as text.
    /// </summary>
    internal class Crypt : TpRegister.Registration.Crypt
    {
        /// <summary>
        /// Writes each character as two hex digits, the inverse of HexToBin.
        /// </summary>
        public string BinToHex(string csString)
        {
            StringBuilder hex = new StringBuilder(csString.Length * 2);
            foreach (char c in csString)
                hex.Append(((int)c).ToString("X2"));
            return hex.ToString();
        }
    }
}
