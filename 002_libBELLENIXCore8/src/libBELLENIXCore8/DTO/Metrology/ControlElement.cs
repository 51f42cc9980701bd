/*
 * Runtime state of a control: its configuration plus one value slot per value type. GetValue and
 * SetValue pick the slot from Configuration.ValueType, so the other slots keep stale values.
 */
namespace libBELLENIXCore8.DTO.Metrology
{
    public class ControlElement
    {
        /// <summary>
        /// The configuration can only be set through the constructor.
        /// </summary>
        public ControlCfg Configuration { get; private set; }

        public string StringValue { get; set; } = "";

        public ControlElement(ControlCfg cfg)
        {
            Configuration = cfg;
        }
        public string Role { get; set; }

        /// <summary>
        /// Reads and writes go straight through to the configuration, so changing Tag here changes
        /// the ControlCfg object that is shared with other code.
        /// </summary>
        public string Tag { get => Configuration.Tag; set => Configuration.Tag = value; }

        /// <summary>
        /// Obsolete, since you can't know the type of the control (bool, int, string, double...). Use GetValue() instead, and use SetValue(object) to set value
        /// </summary>
        [Obsolete("Use BoolValue or GetValue()", true)]
        public bool Value { get; set; }

        public bool BoolValue { get; set; }

        public int IntValue { get; set; }

        public float FloatValue { get; set; }

        /// <summary>
        /// Returns the slot that matches ValueType, boxed. For example, Int with IntValue 3 returns
        /// a boxed 3. Any unlisted type falls back to BoolValue.
        /// </summary>
        public object GetValue() => Configuration.ValueType switch
        {
            AvailableControlValueTypes.Bool => BoolValue,
            AvailableControlValueTypes.Int => IntValue,
            AvailableControlValueTypes.String => StringValue,
            AvailableControlValueTypes.Float => FloatValue,
            _ => BoolValue,
        };

        /// <summary>
        /// The casts follow C# explicit conversion rules at runtime. A double 3.7 passed for Int
        /// becomes 3, while a value with no conversion, such as a string for Bool, throws.
        /// </summary>
        public void SetValue(dynamic val)
        {
            switch (Configuration.ValueType)
            {
                case AvailableControlValueTypes.Bool:
                    BoolValue = (bool)val;
                    break;
                case AvailableControlValueTypes.Int:
                    IntValue = (int)val;
                    break;
                case AvailableControlValueTypes.String:
                    StringValue = (string)val;
                    break;
                case AvailableControlValueTypes.Float:
                    FloatValue = (float)val;
                    break;
                // Value types without a case leave every slot unchanged.
                default:
                    break;
            }
        }
    }
}
