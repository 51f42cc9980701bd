/*
 * Fills a group's Counters by looking up each UUID in CountersReferences in the supplied counter
 * list, keeping the order of the references. References with no matching counter are skipped, and
 * the first counter with a given UUID wins.
 */
using libBELLENIXCore8.DTO.Counting;
using libBELLENIXCore8.DTO.Equipments.Counting;


namespace libBELLENIXCore8.Builder
{
    public static class ParticleCounterGroupBuilder
    {
        public static ParticleCounterGroup Build(ParticleCounterGroup particleCounterGroup, List<ParticleCounter> Counters)
        {
            particleCounterGroup.Counters = new List<ParticleCounter>();

            // Atualiza a lista
            foreach (var counter in particleCounterGroup.CountersReferences)
                if (Counters.Any(o => o.UUID == counter.UUID))
                    particleCounterGroup.Counters.Add(Counters.First(o => o.UUID == counter.UUID));

            return particleCounterGroup;
        }
    }
}
