/*
 * Signs licences with a key pair from a keystore file, writes them to disk and checks them with
 * LicenseChecker, then exercises the plain licence file store. Each test gets a fresh temporary
 * directory through a field initializer and removes it in Dispose, so keystore and licence files
 * do not carry over between tests. Refusals are recognised by the localized message key in the
 * result. A missing, altered or foreign licence reports no licence found, while expiry and version
 * limits have keys of their own.
 */
using libBELLENIXCore8.Extensions;
using libBELLENIXCore8.Licensing;

namespace libBELLENIXCore8.Tests;

public class LicensingTests : IDisposable
{
    const string AppName = "TestApp";
    const string StorePassword = "test-store-password";
    /// <summary>
    /// xUnit builds one instance per test, so each test gets its own directory.
    /// </summary>
    readonly string _dir = Directory.CreateTempSubdirectory("licensing").FullName;

    /// <summary>
    /// Deletes recursively, taking the keystore and every licence file with it.
    /// </summary>
    public void Dispose() => Directory.Delete(_dir, true);

    /// <summary>
    /// Builds an application entry named appName, with modules nested one level down that holds
    /// module_a. Passed attributes replace the default ones entirely, so the too-old licence below
    /// has a MaxVersion but no EndOfValidity.
    /// </summary>
    static License NewLicense(Dictionary<AvailableLicensedContentAttributes, string>? attributes = null, string appName = AppName) => new()
    {
        Contents =
        [
            new LicensedContent
            {
                Name = appName,
                Type = AvailableLicensedTypes.Application,
                Attributes = attributes ?? new() { [AvailableLicensedContentAttributes.EndOfValidity] = "2999-12-31" },
                Contents = [ new LicensedContent { Name = "modules", Type = AvailableLicensedTypes.Feature,
                                                   Contents = [ new LicensedContent { Name = "module_a", Type = AvailableLicensedTypes.Feature } ] } ],
            },
        ],
    };

    // Makes a key pair in a keystore file of its own and writes the signed licence to a file.
    async Task<string> WriteSignedLicenceAsync(License license)
    {
        // The store is saved and reloaded from disk, so the export below signs with a key pair
        // read back from the file rather than the one kept in memory.
        var storePath = Path.Combine(_dir, "store.keys");
        var keystore = new LicenseKeystore(StorePassword, storePath);
        int idx = await keystore.AddNewKeyPairAsync(StorePassword, "C042");
        await keystore.SaveStoreAsync();

        // Reloading checks that the key pair and its customer code survive the save; the returned
        // index addresses that pair in LicenseStore.
        var reloaded = new LicenseKeystore(StorePassword, storePath);
        await reloaded.LoadStoreAsync();
        Assert.Equal("C042", reloaded.LicenseStore.ElementAt(idx).CustomerCode);

        var path = Path.Combine(_dir, "license.key");
        // The signing key is chosen by index and unlocked with the store password, and the
        // exported text is written as the licence file.
        await File.WriteAllTextAsync(path, await reloaded.ExportSignedLicenceAsync(license, (uint)idx, StorePassword));
        return path;
    }

    [Fact]
    public async Task SignedLicenceFromKeystoreIsLicensedAndFindsNestedContent()
    {
        var path = await WriteSignedLicenceAsync(NewLicense());

        // CheckLicense takes the file path and the application name to look up inside the licence.
        var license = await new LicenseChecker().CheckLicense(path, AppName);

        Assert.True(license.Result.IsLicensed);
        Assert.Equal("msg_product_activated", license.Result.LocalizedMessage);
        // GetLicensedContent finds modules below the application entry, not only at its top level.
        Assert.Equal(["module_a"], license.GetLicensedContent("modules").First().Contents.Select(x => x.Name));
    }

    [Fact]
    public async Task CheckerRefusesMissingAlteredForeignExpiredAndTooOldLicences()
    {
        var missing = await new LicenseChecker().CheckLicense(Path.Combine(_dir, "none.key"), AppName);
        Assert.False(missing.Result.IsLicensed);
        Assert.Equal("msg_no_license_found", missing.Result.LocalizedMessage);

        var path = await WriteSignedLicenceAsync(NewLicense());
        var text = await File.ReadAllTextAsync(path);
        var altered = Path.Combine(_dir, "altered.key");
        var obfuscatedModule = "module_a".Obfuscate(LicenseKeystore.LicenceObfuscationShift);
        Assert.Contains(obfuscatedModule, text);
        await File.WriteAllTextAsync(altered, text.Replace(obfuscatedModule, "module_b".Obfuscate(LicenseKeystore.LicenceObfuscationShift)));
        Assert.Equal("msg_no_license_found", (await new LicenseChecker().CheckLicense(altered, AppName)).Result.LocalizedMessage);

        // A valid licence looked up under another application name is refused with the same key as
        // a missing file.
        Assert.Equal("msg_no_license_found", (await new LicenseChecker().CheckLicense(path, "OtherApp")).Result.LocalizedMessage);

        var expired = await WriteSignedLicenceAsync(NewLicense(new() { [AvailableLicensedContentAttributes.EndOfValidity] = "2001-01-01" }));
        var expiredResult = (await new LicenseChecker().CheckLicense(expired, AppName)).Result;
        Assert.False(expiredResult.IsLicensed);
        Assert.Equal("msg_license_expired", expiredResult.LocalizedMessage);

        // With MaxVersion 0.0.1 the checker answers wrong product version rather than activating.
        var tooOld = await WriteSignedLicenceAsync(NewLicense(new() { [AvailableLicensedContentAttributes.MaxVersion] = "0.0.1" }));
        var tooOldResult = (await new LicenseChecker().CheckLicense(tooOld, AppName)).Result;
        Assert.False(tooOldResult.IsLicensed);
        Assert.Equal("msg_license_wrong_product_version", tooOldResult.LocalizedMessage);
    }

    [Fact]
    public async Task LicenseFileStoreSavesLoadsFiltersAndAdds()
    {
        var store = new LicenseFileStore(Path.Combine(_dir, "licenses.store"));
        // Loading before anything is saved throws FileNotFoundException.
        await Assert.ThrowsAsync<FileNotFoundException>(() => store.LoadAsync());

        await store.SaveAsync([new LicenseInFileStore { CustomerCode = "A", Application = AppName, LicenseContent = "x" }]);
        // AddLicenseAsync appends to what SaveAsync wrote, and LoadAsync given a customer code
        // returns only that customer's entries.
        await store.AddLicenseAsync(new LicenseInFileStore { CustomerCode = "B", Application = AppName, LicenseContent = "y" });

        Assert.Equal(["A", "B"], (await store.LoadAsync()).Select(x => x.CustomerCode));
        Assert.Equal("y", Assert.Single(await store.LoadAsync("B")).LicenseContent);
    }
}
