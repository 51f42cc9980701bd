/*
 * Holds one wash step's settings, raw and calculated points, and per-beaker filtrates.
 * GetDisplayedPoints picks about 15 rows from CalculatedData, spaced evenly by mass, for a table.
 * CalculateVolumeData turns masses into volumes and instantaneous volume flowrates when a nonzero
 * density is known. Both methods read CalculatedData, which must already hold points.
 */
namespace CellFit.Globals
{
    public class Washing
    {

        public double Temperature { get; set; }
        public double Pressure { get; set; }
        public double? LoadedMass { get; set; }
        public string? Fluid { get; set; }
        public string? Comment { get; set; }

        public bool VolumeCalculated { get; set; }
        public PhysicalQuantity? Density { get; set; }

        public List<FiltrationTestData>? Data { get; set; }
        public List<FiltrationCalculatedData>? CalculatedData { get; set; }
        public List<Parameter>? MoreParameters { get; set; }
        public List<WashFiltrate>? Filtrates { get; set; }
        public List<FiltrationCalculatedData>? TableData { get; set; }
        public List<FiltrationCalculatedData>? GetDisplayedPoints()
        {
            TableData = new List<FiltrationCalculatedData>();
            int numberOfPoints = 15;
            // The mass range is split into 14 intervals; with masses from 0 to 140 the targets are
            // 0, 10, 20 and so on. Each target is taken by the first point at or above it, and the
            // target advances by one step each time a point is added.
            double step = (CalculatedData!.Last().Mass - CalculatedData[0].Mass) / (numberOfPoints - 1);

            double target = CalculatedData[0].Mass;
            foreach (FiltrationCalculatedData data in CalculatedData)
            {
                if (data.Mass >= target)
                {
                    TableData.Add(data);
                    target += step;
                }
            }
            // The final point is appended unless it is already the last entry, so the table ends
            // on the final mass.
            if (TableData.Last() != CalculatedData.Last())
                TableData.Add(CalculatedData.Last());
            return TableData;
        }

        public void CalculateVolumeData()
        {
            // The flag is cleared first so it reflects only this call.
            VolumeCalculated = false;
            // Try to calculate volume data
            if (Density is not null && Density.Value != 0)
            {
                foreach (FiltrationCalculatedData d in this.CalculatedData!)
                {
                    // Volume is mass divided by density in g/cm3, so a mass of 17 at 0.85 gives
                    // 20.
                    d.Volume = d.Mass / Converter.GetDensityInUnit(Density, "g/cm3");
                }
                VolumeCalculated = true;
            }

            if (VolumeCalculated)
            {
                // Also calculated instant volumetric flowrate
                for (int i = 1; i < this.CalculatedData!.Count; i++)
                {
                    // Each point's flowrate is its volume change divided by its time change since
                    // the previous point; the first point's InstantVolumeFlowrate is left as it
                    // was.
                    FiltrationCalculatedData current = CalculatedData[i];
                    FiltrationCalculatedData previous = CalculatedData[i - 1];

                    current.InstantVolumeFlowrate = (current.Volume - previous.Volume) / (current.Time - previous.Time);
                }
            }
        }
    }
}
