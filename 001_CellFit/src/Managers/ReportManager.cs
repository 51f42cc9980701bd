/*
 * Holds the filtration manager together with the specific-resistance and flow-ratio managers. Only
 * the filtration manager is set by the constructor; the other two stay null until assigned.
 */
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using CellFit.Globals;
using Managers = CellFit.Managers;

namespace CellFit.Managers
{
    public class ReportManager
    {
        public FiltrationManager FiltrationManager { get; set; }
        
        public SpecificResistanceManager SRM { get; set; }

        public FlowrateRatioManager FRM { get; set; }

        public ReportManager(FiltrationManager fm)
        {
            FiltrationManager = fm;
        }
    }
}
