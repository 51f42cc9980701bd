/*
 * Keeps license records, each a customer code, application and license content, as one JSON array
 * in a single file, using System.Text.Json. Every read parses the whole file and every write
 * replaces it, so AddLicenseAsync is a load, append and save cycle that needs the file to exist
 * already. Each method opens its own FileStream and disposes it before returning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using libBELLENIXCore8.Extensions;

namespace libBELLENIXCore8.Licensing
{
    public class LicenseFileStore
    {
        /// <summary>
        /// Path used when the one-argument constructor is called without an argument.
        /// </summary>
        const string DEFAULT_FILE_STORE = @"\\fileserver.example\database\apps\licensemanager\licenses.store";

        public string? StorePath { get; set; }
        string? _pwd;
        public LicenseFileStore(string? Path = DEFAULT_FILE_STORE)
        {
            StorePath = Path;
        }
        public LicenseFileStore(string Path, string Password)
        {
            StorePath = Path;
            _pwd = Password;
        }

        public async Task<IEnumerable<LicenseInFileStore>> LoadAsync()
        {
            // A missing store throws instead of reading as empty, so the first store must be
            // created with SaveAsync.
            if (!File.Exists(StorePath)) { throw new FileNotFoundException(); }

            FileStream fs = new FileStream(StorePath, FileMode.Open, FileAccess.Read);
            try
            {
                // A file holding the JSON literal null deserializes to null and is turned into a
                // JsonException.
                return await System.Text.Json.JsonSerializer.DeserializeAsync<IEnumerable<LicenseInFileStore>>(fs) ?? throw new System.Text.Json.JsonException();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if (fs is not null)
                { fs.Dispose(); }
            }
        }

        public async Task<IEnumerable<LicenseInFileStore>> LoadAsync(string CustomerCode)
        {
            // Loads the full file, then filters lazily with ordinal, case-sensitive equality on
            // CustomerCode.
            return (await LoadAsync()).Where(x => x.CustomerCode == CustomerCode);
        }

        public async Task AddLicenseAsync(LicenseInFileStore License)
        {
            var list = (await LoadAsync()).ToList();
            list.Add(License);
            await SaveAsync(list);
        }

        public async Task SaveAsync(IEnumerable<LicenseInFileStore> Licenses)
        {
            FileStream fs;
            // FileMode.Create truncates an existing file, so the given list becomes the whole
            // store.
            fs = new FileStream(StorePath, FileMode.Create, FileAccess.Write);
            try
            {
                await System.Text.Json.JsonSerializer.SerializeAsync(fs, Licenses, new JsonSerializerOptions() {
                    Converters =
                    {
                        new JsonStringEnumConverter() // enums as strings
                    },
                    WriteIndented = true
                });
            }
            finally
            {
                if (fs is not null)
                { fs.Dispose(); }
            }
        }
    }

    public class LicenseInFileStore
    {
        /// <summary>
        /// Attributes for both serializers give the same snake_case keys, so either library reads
        /// and writes one format.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("customer_code"), JsonPropertyName("customer_code")]
        public string? CustomerCode { get; set; }

        [Newtonsoft.Json.JsonProperty("application"), JsonPropertyName("application")]
        public string? Application { get; set; }

        [Newtonsoft.Json.JsonProperty("license_content"), JsonPropertyName("license_content")]
        public string? LicenseContent { get; set; }

        public LicenseInFileStore() { }
    }
}
