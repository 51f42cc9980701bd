/*
 * Checks the app's license through the shared base checker and lists the calculation modules the
 * license grants.
 */
using libBELLENIXCore8.Licensing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CellFit.Managers
{
    internal class LicenseChecker : libBELLENIXCore8.Licensing.LicenseChecker
    {
        /// <summary>
        /// Passes the app's license path and name to the base check.
        /// </summary>
        internal async Task<License> CheckLicense ()
        {
            return await base.CheckLicense(ThisApp.LicensePath, ThisApp.APP_NAME);
        }

        /// <summary>
        /// Reads only the first "calculation_modules" entry and returns the names of its contents.
        /// The list is empty when there is no license or no such content.
        /// </summary>
        internal static IEnumerable<string> GetLicensedCalculationModules()
        {
            var L = new List<string>();
            if (ThisApp.License == null)  return L;

            var c = ThisApp.License.GetLicensedContent("calculation_modules");

            if (c.Any() && c.First().Contents.Any())
            {
                foreach (LicensedContent LC in c.First().Contents)
                {
                    L.Add(LC.Name);
                }
            }
            
            return L;
        }
    }
}
