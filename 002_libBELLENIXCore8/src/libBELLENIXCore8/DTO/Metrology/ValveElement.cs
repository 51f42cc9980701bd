/*
 * Runtime valve state: its configuration, current position and opening and closing flags. Each of
 * these can be set independently.
 */
namespace libBELLENIXCore8.DTO.Metrology
{
    public class ValveElement
    {
        public ValveElement(ValveCfg configuration)
        {
            Configuration = configuration;
        }

        public ValveCfg Configuration { get; set; }

        public float CurrentPosition { get; set; }

        public bool Opening { get; set; }

        public bool Closing { get; set; }
    }

}
