using Newtonsoft.Json;

namespace com.quaronix.Locale
{
    /// <summary>
    /// Texts of the user interface by key, loaded from a flat JSON object (key → text).
    /// </summary>
    public static class Manager
    {
        static Dictionary<string, string> _Texts = new();

        public static void Load(string path)
        {
            _Texts = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new();
        }

        /// <summary>
        /// The text of key, or key itself when no text is loaded for it.
        /// </summary>
        public static string Translate(string key)
        {
            return _Texts.TryGetValue(key, out string? text) ? text : key;
        }
    }
}
