/*
 * A filtration point extended with computed values. These are a volume from density, time per mass
 * and per volume, instant flow rates, and average flow rates since the start.
 */
using CellFit.Interfaces;
using System.Linq;

namespace CellFit.Globals
{
    public class FiltrationCalculatedData : FiltrationData
    {
        /// <summary>
        /// Value calculated from the measured mass and the filtrate density.
        /// </summary>
        public double Volume { get; set; }

        /// <summary>
        /// Time per unit mass. It returns 0 when the mass is not positive.
        /// </summary>
        public double t_m
        {
            get
            {
                if (Mass > 0)
                {
                    return Time / Mass;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Time per unit volume, and the y value in SpecificResistanceManager's regression. It
        /// returns 0 until the volume is positive. Example: 120 s over 60 gives 2.
        /// </summary>
        public double t_V
        {
            get
            {
                if (Volume > 0)
                {
                    return Time / Volume;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// These stay 0 until FiltrationManager fills them from the difference to the previous
        /// point.
        /// </summary>
        public double InstantVolumeFlowrate { get; set; }
        public double InstantMassFlowRate { get; set; }

        /// <summary>
        /// The average rate since time 0, for example a volume of 60 at 120 s gives 0.5. It returns
        /// 0 at time 0.
        /// </summary>
        public double GlobalVolumeFlowrate 
        {
            get
            {
                if (Time > 0)
                {
                    return Volume / Time;
                }
                else
                    return 0;
            }
        } 

        public double GlobalMassFlowrate 
        {
            get
            {
                if (Time > 0)
                {
                    return Mass / Time;
                }
                else
                    return 0;
            }
        } 
    }
}
