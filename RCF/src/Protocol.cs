namespace RCFserver
{
    /// <summary>
    /// The server's protocol lines: fields separated by "::".
    /// </summary>
    public static class Protocol
    {
        /// <summary>
        /// The field at index, or "" past the end.
        /// </summary>
        public static string ElementAt(string data, int index)
        {
            string[] fields = data.Split(new string[] { "::" }, System.StringSplitOptions.None);
            return index >= 0 && index < fields.Length ? fields[index] : "";
        }
    }
}
