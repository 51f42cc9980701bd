/*
 * Verifies a licence file and judges it for one application. The text holds two base64 DER blocks,
 * a public key then a signature, whose lengths DerBase64Length reads from their own headers,
 * followed by the licence JSON. The signature is checked over that JSON with ECDSA and SHA-512
 * before the JSON is deserialized and passed to Check. Any failure before Check returns an empty
 * License, whose default Result is unlicensed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Security;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

using libBELLENIXCore8.Extensions;

namespace libBELLENIXCore8.Licensing
{
    /// <summary>
    /// Reads a file written from LicenseKeystore.ExportSignedLicence: base64 public key, base64
    /// signature, then the obfuscated licence JSON.
    /// </summary>
    public class LicenseChecker : ILicenseChecker
    {
        public async Task<License> CheckLicense(string SourcePath, string AppName)
        {
            License license;
            try
            {
                string text = (await File.ReadAllTextAsync(SourcePath)).Trim();
                int keyLength = DerBase64Length(text, 0);
                int signatureLength = DerBase64Length(text, keyLength);
                byte[] publicKey = Convert.FromBase64String(text.Substring(0, keyLength));
                byte[] signature = Convert.FromBase64String(text.Substring(keyLength, signatureLength));
                // The shift shared with LicenseKeystore turns the rest of the text back into the
                // signed JSON, and the signature must cover exactly its UTF-8 bytes.
                string json = text.Substring(keyLength + signatureLength).Deobfuscate(LicenseKeystore.LicenceObfuscationShift);
                byte[] jsonBytes = Encoding.UTF8.GetBytes(json);

                var signer = SignerUtilities.GetSigner(X9ObjectIdentifiers.ECDsaWithSha512.Id);
                signer.Init(false, PublicKeyFactory.CreateKey(publicKey));
                signer.BlockUpdate(jsonBytes, 0, jsonBytes.Length);
                if (!signer.VerifySignature(signature))
                    return new License();

                license = JsonConvert.DeserializeObject<License>(json, new StringEnumConverter()) ?? new License();
            }
            catch (Exception)
            {
                // Missing, unreadable or malformed file: not licensed.
                return new License();
            }

            // Check runs outside the try, so an attribute that fails to parse as a date or a
            // version throws to the caller.
            license.Result = Check(license, AppName);
            return license;
        }

        static LicensedResult Check(License license, string AppName)
        {
            // Only top-level contents are searched for the application entry; nested items are
            // not.
            var app = license.Contents.FirstOrDefault(x => x.Type == AvailableLicensedTypes.Application && x.Name == AppName);
            if (app is null)
                return new LicensedResult(false);

            // The date is parsed with the invariant culture and compared with local time; once it
            // is past, the result is unlicensed and names EndOfValidity.
            if (app.Attributes.TryGetValue(AvailableLicensedContentAttributes.EndOfValidity, out string? end)
                && DateTime.Parse(end, CultureInfo.InvariantCulture) < DateTime.Now)
                return new LicensedResult(false, AvailableLicensedContentAttributes.EndOfValidity);

            var running = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            if (app.Attributes.TryGetValue(AvailableLicensedContentAttributes.MaxVersion, out string? max)
                && Version.Parse(max) < running)
                return new LicensedResult(false, AvailableLicensedContentAttributes.MaxVersion);

            return new LicensedResult(true);
        }

        /// <summary>
        /// Length in base64 chars of the DER element whose encoding starts at offset, read from its
        /// DER header (tag, then a short or long form length).
        /// </summary>
        static int DerBase64Length(string text, int offset)
        {
            // Eight base64 chars decode to six bytes: the tag, the first length byte and up to
            // four long-form length bytes.
            byte[] head = Convert.FromBase64String(text.Substring(offset, 8));
            int length = head[1], header = 2;
            if (length > 0x80)
            {
                // Above 0x80 the low seven bits count the length bytes that follow; for example 30
                // 81 9B gives a 3-byte header and a length of 155.
                header += length & 0x7F;
                length = 0;
                for (int i = 2; i < header; i++)
                    length = (length << 8) | head[i];
            }
            // Header plus content bytes are rounded up to whole padded base64 groups, so 3 + 155 =
            // 158 bytes become (158 + 2) / 3 * 4 = 212 chars; each block must therefore be encoded
            // with its own padding.
            return (header + length + 2) / 3 * 4;
        }
    }
}
