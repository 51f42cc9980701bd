/*
 * Checks a license asynchronously from a source path for a named application, returning a License.
 */
using System.Threading.Tasks;

namespace libBELLENIXCore8.Licensing
{
    public interface ILicenseChecker
    {
        Task<License> CheckLicense(string SourcePath, string AppName);
    }
}
