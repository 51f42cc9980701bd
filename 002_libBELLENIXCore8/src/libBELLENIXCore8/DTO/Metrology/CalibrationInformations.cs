/*
 * Calibration record: operator, method, reference instrument, dates, scale, coefficients and
 * raw-to-real calibration points.
 */
using libBELLENIXCore8.Interfaces;

namespace libBELLENIXCore8.DTO.Metrology
{
    public class CalibrationInformations : ICalibrationInformations
    {
        public CalibrationInformations()
        {
            Operator = "BELLENIX";
            Method = "default";
        }
        /// <summary>
        /// Unlike the parameterless constructor, this one leaves Operator and Method null. It
        /// copies the coefficients into a new list.
        /// </summary>
        public CalibrationInformations(IEnumerable<double> Coefficients)
        {
            this.Coefficients = Coefficients.ToList();
        }
        public string Operator { get; set; }
        public string Method { get; set; }
        public string StandardInstrument { get; set; }

        /// <summary>
        /// Both dates default to the creation time, so ValidUntil equals Date unless it is set.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.Now;
        public DateTime ValidUntil { get; set; } = DateTime.Now;
        public Scale Scale { get; set; }
        public IList<double> Coefficients { get; set; } = new List<double>();
        public IList<CalibrationPoint> CalibrationPoints { get; set; } = new List<CalibrationPoint>();
    }
}
