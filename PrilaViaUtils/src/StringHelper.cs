namespace PrilaVia.Utils
{
    public static class StringHelper
    {
        /// <summary>The text cut to at most maxLength characters (a notification icon's text takes 63).</summary>
        public static string Limit(this string text, int maxLength)
        {
            return text == null || text.Length <= maxLength ? text : text.Substring(0, maxLength);
        }
    }
}
