/*
 * Report model of a counting system: a list of drawers, each pairing a counter sensor UUID with
 * its drawer data. The list starts empty, not null.
 */
using libBELLENIXCore8.DTO.Equipments.Counting;
using libBELLENIXCore8.DTO.Files;
using System.Collections.Generic;

namespace libBELLENIXCore8.DTO.Tests
{
    public class MTPCountingSystemForReport
    {
        public List<CounterDrawerInCountingSystem> Drawers { get; set; } = new List<CounterDrawerInCountingSystem>();

        public MTPCountingSystemForReport() { }
    }

    public class CounterDrawerInCountingSystem
    {
        public string CounterSensorUUID { get; set; }
        public CounterDrawerData Data { get; set; }
    }
}
