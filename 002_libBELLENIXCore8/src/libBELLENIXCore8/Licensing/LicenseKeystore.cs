/*
 * Manages a per-customer list of elliptic-curve key pairs saved as a JSON file through Newtonsoft,
 * and signs licenses with them. A pair's position in the list is its identity: AddNewKeyPairAsync
 * returns it and the export methods index by it. New pairs live only in memory until
 * SaveStoreAsync rewrites the file, and LoadStoreAsync replaces the in-memory list, so reloading
 * before saving drops them. Public keys are stored as DER bytes, private keys encrypted under a
 * password.
 */
using Newtonsoft.Json;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Tasks;
using Asn1Objects = Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;

using libBELLENIXCore8.Extensions;

namespace libBELLENIXCore8.Licensing
{
    /// <summary>
    /// Newtonsoft writes the byte arrays as base64 strings; AddNewKeyPairAsync fills the keys and
    /// CustomerCode but never CustomerName.
    /// </summary>
    public class LicenceKeyInKeystore
    {
        [Newtonsoft.Json.JsonProperty("public_key"), JsonPropertyName("public_key")]
        public byte[]? PublicKeysByIdx { get; set; }
        [Newtonsoft.Json.JsonProperty("private_key"), JsonPropertyName("private_key")]
        public byte[]? PrivateKeysByIdx { get; set; }
        [Newtonsoft.Json.JsonProperty("customer_code"), JsonPropertyName("customer_code")]
        public string? CustomerCode { get; set; }
        [Newtonsoft.Json.JsonProperty("customer"), JsonPropertyName("customer")]
        public string? CustomerName { get; set; }
    }

    public class LicenseKeystore
    {
        internal List<LicenceKeyInKeystore> WholeStoreSavedLicences { get; set; } = new List<LicenceKeyInKeystore>();

        protected string? LicenceStorePath { get; set; } = DefaultLicenceStore;
        private string? _password;
        /// <summary>
        /// Set by LoadStoreAsync once it succeeds; AddNewKeyPairAsync uses it to load the file only
        /// on its first call.
        /// </summary>
        private bool _isStoreLoaded = false;

        public const ushort LicenceObfuscationShift = 17;

        private const int PrivateKeyEncryptionIterations = 100000;

        public IEnumerable<LicenceKeyInKeystore> LicenseStore => WholeStoreSavedLicences;

        private const string DefaultLicenceStore = @"\\fileserver.example\Database\apps\LicenseManager\licence_store.keys";

        public LicenseKeystore() { }
        public LicenseKeystore(string password) { _password = password; }
        public LicenseKeystore(string password, string? licenceStorePath) { _password = password; LicenceStorePath = licenceStorePath; }

        public async Task<int> AddNewKeyPairAsync(string KeystorePassword, string CustomerCode)
        {
            // Loading first makes the new pair append to the stored entries; without it a later
            // save would write only the pairs added in this session.
            if (!_isStoreLoaded)
            {
				try
				{
					await LoadStoreAsync();
				}
				catch (Exception)
				{

                    throw;
				}
            }

            #region asymetric encryption of private key

            // -- Building asymetric key
            SecureRandom secureRandom = SecureRandom.GetInstance("SHA256PRNG");
            // Seeds the generator with 32 bytes drawn from a second SHA256PRNG instance.
            secureRandom.SetSeed(SecureRandom.GetInstance("SHA256PRNG").GenerateSeed(32));

            ECKeyPairGenerator ecKeyPairGenerator = new ECKeyPairGenerator();

            ecKeyPairGenerator.Init(new KeyGenerationParameters(secureRandom, 256));
            
            AsymmetricCipherKeyPair asymetricKeys = ecKeyPairGenerator.GenerateKeyPair();
            #endregion

            #region Symetric Encryption
            byte[] salt = new byte[16];
            
            // Using CSPRNG  https://en.wikipedia.org/wiki/Cryptographically_secure_pseudorandom_number_generator
            var crsnPrng = SecureRandom.GetInstance("SHA256PRNG");
            crsnPrng.SetSeed(crsnPrng.GenerateSeed(16));
            // A fresh 16-byte random salt per key pair, so equal passwords still give differently
            // encrypted private keys.
            crsnPrng.NextBytes(salt);
            #endregion


            // The count before the Add is the new entry's position: with three entries stored, the
            // new pair gets index 3.
            int newLicenceIdx = WholeStoreSavedLicences.Count;

            WholeStoreSavedLicences.Add(new LicenceKeyInKeystore()
            {
                PublicKeysByIdx = SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(asymetricKeys.Public).ToAsn1Object().GetDerEncoded(),
                PrivateKeysByIdx = PrivateKeyFactory.EncryptKey(PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc.Id, KeystorePassword.ToCharArray(), salt, PrivateKeyEncryptionIterations, asymetricKeys.Private),
                CustomerCode = CustomerCode,
            });


            return newLicenceIdx;
        }

        public async Task SaveStoreAsync()
        {
            try
            {
                // FileMode.Create overwrites the file with the whole list, indented;
                // FileShare.None keeps other openers out while writing.
                using (StreamWriter sw = new(new FileStream(LicenceStorePath, FileMode.Create, FileAccess.Write, FileShare.None)))
                await sw.WriteAsync(JsonConvert.SerializeObject(WholeStoreSavedLicences, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task LoadStoreAsync()
        {
            try
            {
                // A missing file gives an empty list and still counts as loaded, so the first save
                // creates the file.
                if (File.Exists(LicenceStorePath))
                {
                    using StreamReader sr = new StreamReader(new FileStream(LicenceStorePath, FileMode.Open, FileAccess.Read));
                    WholeStoreSavedLicences = JsonConvert.DeserializeObject<List<LicenceKeyInKeystore>>(await sr.ReadToEndAsync());
                }
                else
                { WholeStoreSavedLicences = new List<LicenceKeyInKeystore>(); }
                _isStoreLoaded = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static string ExportSignedLicence(License license, byte[] PrivateKey, byte[] PublicKey, string storePassword)
        {
            // Compact JSON with enums as names; these exact UTF-8 bytes are what gets signed, so a
            // verifier must check against the same text.
            JsonSerializerSettings settings = new JsonSerializerSettings() { Formatting = Newtonsoft.Json.Formatting.None,
                                                                             Converters = new List<Newtonsoft.Json.JsonConverter>(1) { new Newtonsoft.Json.Converters.StringEnumConverter() } };
            string licenseAsJson = Newtonsoft.Json.JsonConvert.SerializeObject(license, settings);
            byte[] licenseBytes = Encoding.UTF8.GetBytes(licenseAsJson);

            ISigner signer = SignerUtilities.GetSigner(X9ObjectIdentifiers.ECDsaWithSha512.Id);
            // The stored private key is decrypted with storePassword for this signer only, which
            // uses ECDSA over SHA-512.
            signer.Init(true, PrivateKeyFactory.DecryptKey(storePassword.ToCharArray(), PrivateKey));
            signer.BlockUpdate(licenseBytes, 0, licenseBytes.Length);

            // The three parts are joined without separators: base64 public key, base64 signature,
            // then the JSON passed through the string extension with shift 17.
            return Convert.ToBase64String(PublicKey) + Convert.ToBase64String(signer.GenerateSignature()) + licenseAsJson.Obfuscate(LicenceObfuscationShift);
        }

        public async Task<string> ExportSignedLicenceAsync(License license, uint CustomerIdx, string storePassword)
        {
            // Reloads on every call, dropping any pairs added but not yet saved.
            await LoadStoreAsync();
            if (!_isStoreLoaded)
            {
                throw new Exception("Can't load license key store");
            }
            // CustomerIdx is a list position; an index past the end throws
            // ArgumentOutOfRangeException.
            return ExportSignedLicence(license, WholeStoreSavedLicences[(int)CustomerIdx].PrivateKeysByIdx!, WholeStoreSavedLicences[(int)CustomerIdx].PublicKeysByIdx!, storePassword);
        }

        /// <summary>
        /// Reads the in-memory list without loading, so LoadStoreAsync or AddNewKeyPairAsync must
        /// have filled it first.
        /// </summary>
        public string ExportSignedLicence(License licence, BellenixClient client, string storePassword)
        {
            return ExportSignedLicence(licence, WholeStoreSavedLicences[client.LicenceIdx].PrivateKeysByIdx!, WholeStoreSavedLicences[client.LicenceIdx].PublicKeysByIdx!, storePassword);
        }


        /// <summary>
        /// Carries only a key pair's position in the store list.
        /// </summary>
        public class BellenixClient
        {
            public int LicenceIdx { get; set; }
        }
    }
}
