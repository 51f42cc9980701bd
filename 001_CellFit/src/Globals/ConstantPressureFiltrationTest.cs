/*
 * The base test with a pressure value and pressure-step text added, typed ConstantPressure as soon
 * as it is built.
 */
using System;

namespace CellFit.Globals
{
    public class ConstantPressureFiltrationTest : FiltrationTest
    {
        public double PressureValue { get; set; }
        public string PressureSteps { get; set; }

        public ConstantPressureFiltrationTest()
        {
            this.Type = FiltrationType.ConstantPressure;
        }

        
    }
}
