namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// Represents a gravimetric level sample, including the measured mass and volume.
    /// </summary>
    public class GravimetricSample
    {
        /// <summary>
        /// Gets or sets the measured mass (g).
        /// </summary>
        public double Mass { get; set; }
        /// <summary>
        /// Gets or sets the measured volume (mL).
        /// </summary>
        public double Volume { get; set; }
        /// <summary>
        /// Gets the calculated gravimetric level (mg/L).
        /// </summary>
        public double Concentration
        {
            // Mass is in g and volume in mL, so mg/L is mass / volume * 1E6; 2 g in 1000 mL gives
            // 2000.
            get
            {
                // A zero volume returns NaN instead of dividing by zero, so callers must check for
                // NaN.
                if(this.Volume == 0)
                    return double.NaN;
                return this.Mass / this.Volume * 1E6;
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="GravimetricSample"/> class.
        /// </summary>
        public GravimetricSample() { }
    }    
}
