/*
 * Covers the notebook builders, the particle-counter group builder, two Newtonsoft converters that
 * choose a concrete type from the JSON field names, and ComSystemAddresses. The builders hand back
 * the very objects given to them and refuse a second Build. ComSystemAddresses holds a First..Last
 * range plus a list of extra addresses. Growing, enumerating, comparing and both JSON serializers
 * are checked on the same instance.
 */
using com.quaronix.DTO;
using libBELLENIXCore8.Builder;
using libBELLENIXCore8.Converter;
using libBELLENIXCore8.DTO;
using libBELLENIXCore8.DTO.Counting;
using libBELLENIXCore8.DTO.Equipments.Counting;
using libBELLENIXCore8.DTO.Tests;
using libBELLENIXCore8.Interfaces;
using Newtonsoft.Json;
using ParticleCounter = libBELLENIXCore8.DTO.Equipments.Counting.ParticleCounter;

namespace libBELLENIXCore8.Tests;

#pragma warning disable CS0618 // the converters are marked obsolete but still offered
public class BuilderAndJsonTests
{
    [Fact]
    public void NotebookBuildersBuildOnce()
    {
        var version = new NotebookVersion();
        var info = new MTPTestInformations();
        var fluid = new Fluid("Oil", "O1");
        // The fluid ends up on the test information, as the check on TestInformation.Fluid shows,
        // not on the notebook itself.
        var builder = new NotebookBuilder<MTPTestInformations>().WithBase(version).WithTestInformation(info).WithFluid(fluid);

        // Build returns the given objects by reference, and a builder builds only once: a second
        // call throws InvalidOperationException.
        var notebook = builder.Build();
        Assert.Same(version, notebook.Version);
        Assert.Same(info, notebook.TestInformation);
        Assert.Same(fluid, notebook.TestInformation.Fluid);
        Assert.Throws<InvalidOperationException>(() => builder.Build());

        var cabinet = new CountingCabinet { Counters = [] };
        // An MTP builder started from an existing notebook keeps that notebook's version and test
        // information and adds the cabinet.
        var mtpBuilder = new MTPNotebookBuilder(notebook).WithCountingCabinet(cabinet);
        var mtp = mtpBuilder.Build();
        Assert.Same(cabinet, mtp.Cabinet);
        Assert.Same(info, mtp.TestInformation);
        Assert.Throws<InvalidOperationException>(() => mtpBuilder.Build());

        // A blank MTP builder needs only a base and test information; Build succeeds without a
        // cabinet.
        var newMtpBuilder = new MTPNotebookBuilder();
        newMtpBuilder.WithBase(version).WithTestInformation(info);
        var newMtp = newMtpBuilder.Build();
        Assert.Same(version, newMtp.Version);
        Assert.Same(info, newMtp.TestInformation);
    }

    [Fact]
    public void ParticleCounterGroupFollowsItsReferencesAndSkipsUnknownOnes()
    {
        // Counters carry an empty address and no sensors, since only the UUID is used to match
        // references.
        ParticleCounter Counter(string uuid) => new() { UUID = uuid, Name = uuid, Address = "", Sensors = [] };
        var (a, b) = (Counter("a"), Counter("b"));
        var group = new ParticleCounterGroup { CountersReferences = [new() { UUID = "b" }, new() { UUID = "missing" }, new() { UUID = "a" }] };

        // Build fills the group in place and returns it. Counters follows the order of
        // CountersReferences, b then a, and the reference to the UUID missing is dropped without
        // error.
        Assert.Same(group, ParticleCounterGroupBuilder.Build(group, [a, b]));
        Assert.Equal([b, a], group.Counters);
    }

    [Fact]
    public void JsonConvertersPickTheTypeFromTheFields()
    {
        // The filter converter picks FilterSYMENEX when backflow_pressure or air_permeability is
        // present and Filter when first_bubble_point is, whatever the values. A JSON null gives
        // null.
        var filterSettings = new JsonSerializerSettings { Converters = [new IFilterJsonConverter()] };
        Assert.IsType<FilterSYMENEX>(JsonConvert.DeserializeObject<IFilter>("{\"backflow_pressure\": null}", filterSettings));
        Assert.IsType<FilterSYMENEX>(JsonConvert.DeserializeObject<IFilter>("{\"air_permeability\": null}", filterSettings));
        Assert.IsType<Filter>(JsonConvert.DeserializeObject<IFilter>("{\"first_bubble_point\": null}", filterSettings));
        Assert.Null(JsonConvert.DeserializeObject<IFilter>("null", filterSettings));

        // low_flow_rate selects the cyclic condition type, and an object without it falls back to
        // MinimalTestConditions.
        var conditionSettings = new JsonSerializerSettings { Converters = [new MTPTestConditionJsonConverter()] };
        Assert.IsType<MinimalCyclicTestCondition>(JsonConvert.DeserializeObject<IMinimalMTPTestConditions>("{\"low_flow_rate\": null}", conditionSettings));
        Assert.IsType<MinimalTestConditions>(JsonConvert.DeserializeObject<IMinimalMTPTestConditions>("{}", conditionSettings));
    }

    [Fact]
    public void ComSystemAddressesGrowEnumerateCompareAndRoundTrip()
    {
        // Enumeration walks First to Last, then the extra addresses sorted with duplicates
        // removed, so 30, 4, 30 yields 4 and 30. The global range spans the lowest and the highest
        // address overall, here 4 to 30.
        var addresses = new ComSystemAddresses { First = 10, Last = 12, AdditionnalAddresses = [30, 4, 30] };
        var enumerated = new List<int>();
        foreach (int address in addresses)
            enumerated.Add(address);
        Assert.Equal([10, 11, 12, 4, 30], enumerated);
        Assert.Equal((4, 30), addresses.GlobalRangeIncludingAdditionnalAddresses);

        // Growing unions the ranges, so 10..12 with 8..11 gives 8..12. An incoming extra address
        // inside the new range, such as 9, is dropped, and one outside it, such as 40, is added in
        // order.
        addresses.GrowToInclude(new ComSystemAddresses { First = 8, Last = 11, AdditionnalAddresses = [9, 40] });
        Assert.Equal((8, 12), (addresses.First, addresses.Last));
        Assert.Equal([4, 30, 40], addresses.AdditionnalAddresses);
        // First 0 with Last -1 is an empty range, and growing ignores it.
        addresses.GrowToInclude(new ComSystemAddresses { First = 0, Last = -1 });   // empty range
        Assert.Equal((8, 12), (addresses.First, addresses.Last));

        // When the range grows over an extra address, here 10..12 plus 13..15 covering 14, that
        // address leaves the extra list and is enumerated only once.
        var next = new ComSystemAddresses { First = 10, Last = 12, AdditionnalAddresses = [14] };
        next.GrowToInclude(new ComSystemAddresses { First = 13, Last = 15 });
        var nextEnumerated = new List<int>();
        foreach (int address in next)
            nextEnumerated.Add(address);
        Assert.Equal([10, 11, 12, 13, 14, 15], nextEnumerated);   // 14 once, now in the range
        // An empty range takes the other range as it is, 5 to 6, instead of stretching from 0.
        var empty = new ComSystemAddresses { First = 0, Last = -1 };
        empty.GrowToInclude(new ComSystemAddresses { First = 5, Last = 6 });
        Assert.Equal((5, 6), (empty.First, empty.Last));

        // The clone compares equal. Equals also looks at the extra addresses, so changing only
        // those breaks equality.
        var clone = (ComSystemAddresses)addresses.Clone();
        Assert.True(clone.Equals(addresses));
        clone.AdditionnalAddresses = [4];
        Assert.False(clone.Equals(addresses));

        // Round trips through Newtonsoft and System.Text.Json must both rebuild an equal object,
        // extra addresses included.
        var viaNewtonsoft = JsonConvert.DeserializeObject<ComSystemAddresses>(JsonConvert.SerializeObject(addresses))!;
        var viaSystemText = System.Text.Json.JsonSerializer.Deserialize<ComSystemAddresses>(System.Text.Json.JsonSerializer.Serialize(addresses))!;
        Assert.True(viaNewtonsoft.Equals(addresses));
        Assert.True(viaSystemText.Equals(addresses));
    }
}
