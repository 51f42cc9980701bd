using System.Reflection;
using CellFit.Globals;
using CellFit.Managers;
using libBELLENIXCore8.Licensing;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CellFit.Tests;

internal static class TestSupport
{
    internal static string DataPath(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);

    // Loads a file as File > Open does once its dialog returns the path, into a new manager or the one given.
    internal static FiltrationManager Load(string name, FiltrationManager? into = null)
    {
        var fm = into ?? new FiltrationManager();
        try
        {
            Assert.True((bool)typeof(FiltrationManager).GetMethod("ReadFile", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(fm, [DataPath(name)])!);
        }
        catch (TargetInvocationException ex)
        {
            throw ex.InnerException!;
        }
        return fm;
    }

    // A filtration manager on the given (time, mass) points, with volumes from a 1 g/cm3 filtrate.
    internal static FiltrationManager Points(params (double Time, double Mass)[] points)
    {
        var fm = new FiltrationManager();
        fm.Test.Data = points.Select(p => new FiltrationCalculatedData { Time = p.Time, Mass = p.Mass }).ToList();
        fm.Test.Filtrate = new Filtrate { Density = new PhysicalQuantity(1, "density", "g/cm3"), DynamicViscosity = new PhysicalQuantity(1, "dynamic_viscosity", "mPa.s") };
        fm.CalculateTestInstantVolumeFlowrate();
        return fm;
    }

    // Runs the WinForms message loop until done() holds, so async handlers can finish; a file
    // still being written counts as not done yet.
    internal static void PumpUntil(Func<bool> done)
    {
        bool Done() { try { return done(); } catch (IOException) { return false; } }
        var until = DateTime.Now.AddSeconds(30);
        while (!Done() && DateTime.Now < until)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(Done());
    }

    // A licence signed with a key pair made here, for a test application name (never CellFit8),
    // read back through the library's checker.
    internal static License SignedTestLicence(params string[] modules)
    {
        const string appName = "CellFitTest", password = "test-password";
        var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        try
        {
            var keystore = new LicenseKeystore(password, Path.Combine(dir, "store.keys"));
            int idx = Task.Run(() => keystore.AddNewKeyPairAsync(password, "T1")).Result;
            Task.Run(keystore.SaveStoreAsync).Wait();
            var licence = new License
            {
                Contents = [new LicensedContent
                {
                    Name = appName,
                    Type = AvailableLicensedTypes.Application,
                    Contents = [new LicensedContent { Name = "calculation_modules", Type = AvailableLicensedTypes.Feature,
                                                      Contents = modules.Select(m => new LicensedContent { Name = m, Type = AvailableLicensedTypes.Feature }).ToList() }],
                }],
            };
            var path = Path.Combine(dir, "licence.key");
            File.WriteAllText(path, Task.Run(() => keystore.ExportSignedLicenceAsync(licence, (uint)idx, password)).Result);
            var checkedLicence = Task.Run(() => new libBELLENIXCore8.Licensing.LicenseChecker().CheckLicense(path, appName)).Result;
            Assert.True(checkedLicence.Result.IsLicensed);
            return checkedLicence;
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    internal static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();
}
