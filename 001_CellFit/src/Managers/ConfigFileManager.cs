using Newtonsoft.Json;
using Serilog;

namespace CellFit.Managers
{
    /// <summary>
    /// Reads and writes objects of any type as JSON files.
    /// </summary>
    internal static class ConfigFileManager
    {
        /// <summary>
        /// Load the config file and return its content deserialized
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="path"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static async Task<T> Load<T>(string path) where T : new()
        {
            // Empty or whitespace paths are rejected up front, before any file access.
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentNullException(nameof(path));
            }

            // A missing file is first created from a new T, so the first load returns a default
            // instance that is also saved to disk.
            if (!File.Exists(path))
            {
                try
                {
                    await CreateDefault<T>(path);
                }
                catch (Exception ex)
                {
                    // Logging is skipped if no logger is configured; the error is still rethrown
                    // to the caller.
                    Log.Logger?.Error(ex, "Failed to create default config file at {Path}", path);
                    throw;
                }
            }

            // Deserializing an empty or "null" file returns the default value of T rather than a
            // new instance.
            return JsonConvert.DeserializeObject<T>(await File.ReadAllTextAsync(path));
        }

        /// <summary>
        /// Save an instance to the config file
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static async Task Save<T>(T obj, string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentNullException(nameof(path));
            }

            // The shared serializer settings are used here, so saved files follow the same format
            // wherever they are written.
            string json = JsonConvert.SerializeObject(obj, ThisApp.NewtonSoftJsonSerializerSettings);

            // The whole file is overwritten, and if the directory does not exist this throws.
            await File.WriteAllTextAsync(path, json);
        }

        /// <summary>
        /// Create a new empty instance of the provided type into the config file
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="path"></param>
        /// <returns></returns>
        public static async Task CreateDefault<T>(string path) where T : new()
        {
            await Save(new T(), path);
        }
    }
}
