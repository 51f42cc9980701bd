using System.Collections.Concurrent;
using libBELLENIXCore8.Interfaces;
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Sensor controller and sensor configuration
    /// </summary>
    public class Sensor
    {
        /// <summary>
        /// Roles, for this sensor AND for the values related. One sensor can have the same role of what is calculated from this value with an equation
        /// </summary>
        public List<SensorRoleCfg> Roles { get; set; } = new List<SensorRoleCfg>();

        public Sensor(SensorCfg Configuration)
        {
            this.Configuration = Configuration;
        }
        /// <summary>
        /// This constructor leaves Configuration null, so UUID, Name and Scale throw
        /// NullReferenceException until it is assigned.
        /// </summary>
        public Sensor(ICalibrationInformations CalibrationInformations) {
            this.CalibrationInformations = CalibrationInformations;
        }
        public Sensor(SensorCfg Configuration, ICalibrationInformations CalibrationInformations)
        {
            this.Configuration = Configuration;
            this.CalibrationInformations = CalibrationInformations;
        }

        /// <summary>
        /// Sensor's base configuration
        /// </summary>
        [JsonProperty("configuration")]
        public SensorCfg Configuration { get; set; }

        /// <summary>
        /// Calibration informations (Units, coefficients, dates, ...). Available in the DTO.Metrology.CalibrationInformations class
        /// </summary>
        [JsonProperty("calibration_informations")]
        public ICalibrationInformations CalibrationInformations { get; set; }



        #region Exposition of the properties from the configuration to allow easy access

        /// <summary>
        /// Alias of "Configuration.UUID"
        /// </summary>
        public string UUID { get => Configuration.UUID; set => Configuration.UUID = value; }

        /// <summary>
        /// Alias of "Configuration.Name"
        /// </summary>
        [JsonProperty("name")]
        public string Name { get => Configuration.Name; set => Configuration.Name = value; }

        /// <summary>
        /// Obsolete: use Rold and HasRole(roleName) to allow multiple roles per sensor)
        /// </summary>
        [Obsolete("Use Roles and HasRoleName instead to allow multiples roles for one sensor")]
        public string Role { get; set; }

        /// <summary>
        /// Check if the sensor has the role in parameter
        /// </summary>
        public bool HasRoleName(string RoleName) => Roles.Any(o => o.Role == RoleName);

        /// <summary>
        /// Add a role if it does not exist already
        /// </summary>
        public void AddRole(SensorRoleCfg Role)
        {
            // Rejects both the same instance and any role with an equal role name, so a second
            // configuration for an existing role is dropped silently.
            if (!Roles.Contains(Role) && !Roles.Any(o => o.Role == Role.Role))
                Roles.Add(Role);
        }

        public string OldName { get; set; }

        /// <summary>
        /// Physical quantity (temperature, pressure, flowrate, ...)
        /// </summary>
        [JsonProperty("physical_quantity")]
        public string PhysicalQuantity { get; set; }

        [JsonProperty("output_signals")]
        public List<OutputSignal> OutputSignals { get; set; }

        /// <summary>
        /// Alias of "Configuration.Scale"
        /// </summary>
        public Scale Scale { get => Configuration.Scale; set => Configuration.Scale = value; }

        #endregion
        /// <summary>
        /// SetPoint of the control loop (not fixed, based on the last user input)
        /// </summary>
        public double SetPoint { get; set; }

        /// <summary>
        /// Last sensor raw value (not fixed, based on the last reading of the sensor value)
        /// </summary>
        public double RawValue { get; set; }

        /// <summary>
        /// Last sensor value (not fixed, based on the last reading of the sensor value)
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// ConcurrentBag gives no ordering, so recorded values cannot be read back in recording
        /// order.
        /// </summary>
        public ConcurrentBag<double> Values { get; set; } = new ConcurrentBag<double>();

        /// <summary>
        /// Obsolete: Use RecordLastValue instead
        /// </summary>
        [Obsolete("Use RecordLastValue instead", true)]
        public void AddLastValue() => RecordLastValue();

        /// <summary>
        /// Add the last value of the sensor to the saved sensor's value
        /// </summary>
        public void RecordLastValue() => RecordValue(Value);

        /// <summary>
        /// Add the value to the saved sensor's value
        /// </summary>
        public void RecordValue(double Value) => Values.Add(Value);

    }
}
