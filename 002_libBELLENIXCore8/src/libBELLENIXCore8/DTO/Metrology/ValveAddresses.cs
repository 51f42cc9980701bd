/*
 * Addresses of a valve's open, close and position controls, each a ControlAddresses with its own
 * read and write strings. The selector methods switch on AvailableValveControl and forward to the
 * matching specific getter. That getter takes the chosen string and passes it to the base GetCard
 * or GetAddress. A control set through rw returns the same card and address for read and write.
 */
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Available addresses for valves
    /// </summary>
    public class ValveAddresses : Addresses
    {
        [JsonProperty("open")]
        public ControlAddresses? Open { get; set; }

        [JsonProperty("close")]
        public ControlAddresses? Close { get; set; }

        [JsonProperty("position")]
        public ControlAddresses? Position { get; set; }


        /// <summary>
        /// Any enum value other than Position, Open or Close returns null.
        /// </summary>
        public string? GetReadCard(AvailableValveControl control) => control switch
        {
            AvailableValveControl.Position => GetPositionReadCard(),
            AvailableValveControl.Open => GetOpenReadCard(),
            AvailableValveControl.Close => GetCloseReadCard(),
            _ => default
        };

        public string? GetWriteCard(AvailableValveControl control) => control switch
        {
            AvailableValveControl.Position => GetPositionWriteCard(),
            AvailableValveControl.Open => GetOpenWriteCard(),
            AvailableValveControl.Close => GetCloseWriteCard(),
            _ => default
        };


        /// <summary>
        /// Example: GetReadAddress(Open) calls GetOpenReadAddress, which returns
        /// GetAddress(Open.Read).
        /// </summary>
        public int[]? GetReadAddress(AvailableValveControl control) => control switch
        {
            AvailableValveControl.Position => GetPositionReadAddress(),
            AvailableValveControl.Open => GetOpenReadAddress(),
            AvailableValveControl.Close => GetCloseReadAddress(),
            _ => default
        };

        public int[]? GetWriteAddress(AvailableValveControl control) => control switch
        {
            AvailableValveControl.Position => GetPositionWriteAddress(),
            AvailableValveControl.Open => GetOpenWriteAddress(),
            AvailableValveControl.Close => GetCloseWriteAddress(),
            _ => default
        };


        /// <summary>
        /// If Open is absent, Open?.Read is null and the base helper receives null instead of a
        /// string.
        /// </summary>
        public string? GetOpenReadCard() => GetCard(Open?.Read);

        public int[]? GetOpenReadAddress() => GetAddress(Open?.Read);

        public string? GetOpenWriteCard() => GetCard(Open?.Write);

        public int[]? GetOpenWriteAddress() => GetAddress(Open?.Write);


        /// <summary>
        /// Same pattern for Close: an absent Close passes null to the base helpers.
        /// </summary>
        public string? GetCloseReadCard() => GetCard(Close?.Read);

        public int[]? GetCloseReadAddress() => GetAddress(Close?.Read);

        public string? GetCloseWriteCard() => GetCard(Close?.Write);

        public int[]? GetCloseWriteAddress() => GetAddress(Close?.Write);


        /// <summary>
        /// Same pattern for Position, which goes through ControlAddresses like open and close.
        /// </summary>
        public string? GetPositionReadCard() => GetCard(Position?.Read);

        public int[]? GetPositionReadAddress() => GetAddress(Position?.Read);

        public string? GetPositionWriteCard() => GetCard(Position?.Write);

        public int[]? GetPositionWriteAddress() => GetAddress(Position?.Write);
    }
}
