namespace Jalledex
{
    using System.Security.Cryptography;
    using System.Text;

    public class KEncryption
    {
        /// <summary>
        /// The middle 16 hex digits (bytes 4..11) of the MD5 of the UTF-8 text, lower case.
        /// </summary>
        public static string GetMd5_16(string text)
        {
            byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text));
            StringBuilder sb = new StringBuilder();
            for (int i = 4; i < 12; ++i)
            {
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
