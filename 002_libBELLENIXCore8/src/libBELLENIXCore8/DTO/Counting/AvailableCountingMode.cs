/*
 * Names the counting modes with their snake_case wire text. No member sets a number, so Loop is 0
 * and the default, and Once is 4.
 */
using System.Runtime.Serialization;

namespace libBELLENIXCore8.DTO.Counting
{
    public enum AvailableCountingMode
    {
        [EnumMember(Value = "loop")]
        Loop,
        [EnumMember(Value = "count_and_wait")]
        CountAndWait,
        [EnumMember(Value = "count_and_sync")]
        CountAndSync,
        [EnumMember(Value = "loop_and_sync")]
        LoopAndSync,
        [EnumMember(Value = "once")]
        Once,
    }
}
