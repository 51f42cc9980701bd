/*
 * Holds a filter cake's wet mass, dry mass, height and text notes, and works out its dryness as a
 * percentage.
 */
namespace CellFit.Globals
{
    public class Cake
    {
        public double WetMass { get; set; }
        public double DryMass { get; set; }
        public double Height { get; set; }

        /// <summary>
        /// Dry mass as a percent of wet mass: 20 dry of 50 wet gives 40. It returns 0 when the wet
        /// mass is 0, so it never divides by zero.
        /// </summary>
        public double Dryness 
        {
            get
            {
                if (WetMass == 0)
                {
                    return 0;
                }
                else
                {
                    return 100 * DryMass / WetMass;
                }
                
            } 
        }

        public string Aspect { get; set; }
        public string Detachment { get; set; }
    }
}
