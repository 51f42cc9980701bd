using Newtonsoft.Json;
using System;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// Represents a physical value with a numeric value and a unit of measurement.
    /// </summary>
    public class PhysicalValue : IEquatable<PhysicalValue>
    {
        /// <summary>
        /// Gets or sets the unit of the physical value.
        /// </summary>
        [JsonProperty("unit")]
        public string Unit { get; set; } = string.Empty;

        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public PhysicalValue()
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="PhysicalValue"/> class.
        /// </summary>
        /// <param name="Value">The numeric value.</param>
        /// <param name="Unit">The unit of measurement.</param>
        public PhysicalValue(double Value, string Unit)
        {
            // The unit string is stored as given and is not normalized.
            this.Value = Value;
            this.Unit = Unit;
        }

        /// <summary>
        /// Gets or sets the numeric value of the physical value.
        /// </summary>
        [JsonProperty("value")]
        public double Value { get; set; }

        /// <summary>
        /// Calculates the average of a collection of PhysicalValues.
        /// </summary>
        /// <param name="PhysicalValues"></param>
        /// <returns>A PhysicalValue with the average value and the common unit</returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public static PhysicalValue Average(IEnumerable<PhysicalValue> PhysicalValues)
        {
            // Empty input is rejected here, which also keeps the Count division below from
            // dividing by zero.
            if(PhysicalValues is null || !PhysicalValues.Any())
            {
                throw new ArgumentException("PhysicalValues cannot be null or empty.");
            }

            // Units are compared as ordinal strings, so "L/min" and "l/min" count as different
            // units.
            string firstUnit = PhysicalValues.ElementAt(0).Unit;
            if(PhysicalValues.Any(pv => pv.Unit != firstUnit))
            {
                throw new ArgumentException("All PhysicalValues must have the same unit.");
            }

            double sumValues = 0;
            foreach(var physicalValue in PhysicalValues)
            {
                sumValues += physicalValue.Value;
            }

            // Example: 2 and 4 in "bar" give 3 "bar". The sequence is enumerated several times, so
            // a lazy source is evaluated again on each pass.
            return new PhysicalValue(sumValues / PhysicalValues.Count(), firstUnit);
        }
        /// <summary>
        /// Two nulls are equal and a single null is unequal, which lets property setters compare
        /// against unset fields.
        /// </summary>
        public static bool operator ==(PhysicalValue? v1, PhysicalValue? v2)
        { 
            if (v1 is null) 
                return v2 is null;
            return v1.Equals(v2);
        }

        public static bool operator !=(PhysicalValue? v1, PhysicalValue? v2)
        { 
            return !(v1 == v2);
        }

        /// <summary>
        /// A null operand returns the other operand as is, not a copy.
        /// </summary>
        public static PhysicalValue? operator +(PhysicalValue? v1, PhysicalValue? v2)
        {
            if (v1 is null)
                return v2;
            if(v2 is null)
                return v1;
            if(v1.Unit != v2.Unit)
            {
                throw new ArgumentException("Cannot add PhysicalValues with different units.");
            }
            return new PhysicalValue(v1.Value + v2.Value, v1.Unit);
        }

        /// <summary>
        /// A null operand returns the other operand unchanged, so null - x gives x and not its
        /// negation.
        /// </summary>
        public static PhysicalValue operator -(PhysicalValue? v1, PhysicalValue? v2)
        {
            if (v1 is null)
                return v2;
            if(v2 is null)
                return v1;
            if (v1.Unit != v2.Unit)
            {
                throw new ArgumentException("Cannot subtract PhysicalValues with different units.");
            }
            return new PhysicalValue(v1.Value - v2.Value, v1.Unit);
        }

        /// <summary>
        /// Exact double comparison: values that differ by rounding are not equal.
        /// </summary>
        public bool Equals(PhysicalValue other)
        {
            if (other is null)
                return false;
            return Value == other.Value && Unit == other.Unit;
        }

        /// <summary>
        /// Formats with MyApp.CI so the decimal separator follows that culture rather than the
        /// thread culture.
        /// </summary>
        public override string ToString()
        {
            return Value.ToString(MyApp.CI) + " " + Unit;
        }

        public string ToString(string format)
        {
            return Value.ToString(format, MyApp.CI) + " " + Unit;
        }

        /// <summary>
        /// Throws NullReferenceException when v is null.
        /// </summary>
        public static explicit operator double(PhysicalValue v)
        {
            return v.Value;
        }
    }
}
