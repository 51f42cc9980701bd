/*
 * Describes a set of integer addresses as an inclusive main range First..Last plus a sorted set of
 * extra addresses, and maps it to the same JSON names for both Newtonsoft and System.Text.Json.
 * GrowToInclude merges another instance into this one by widening the range and keeping only the
 * extras that fall outside it. The enumerator yields the range in ascending order and then the
 * extras. Equality compares the bounds and then the extras in their sorted order.
 */
using System.Collections;
using System.Text.Json.Serialization;

namespace com.quaronix.DTO;

public class ComSystemAddresses : ICloneable, IEquatable<ComSystemAddresses>
{
    [Newtonsoft.Json.JsonProperty("first")]
    [JsonPropertyName("first")]
    public int First { get; set; }

    [Newtonsoft.Json.JsonProperty("last")]
    [JsonPropertyName("last")]
    public int Last { get; set; }

    [Newtonsoft.Json.JsonProperty("additionnal_addresses")]
    [JsonPropertyName("additionnal_addresses")]
    public IList<int> AdditionnalAddresses
    {
        // Returns an array copy, so changing the returned list leaves the set untouched.
        get => _AdditionnalAddresses.ToArray();
        set
        {
            // Replaces the whole content; duplicates collapse and order becomes ascending, so {5,
            // 3, 5} is stored as {3, 5}.
            _AdditionnalAddresses.Clear();
            foreach (var v in value) _AdditionnalAddresses.Add(v);
        }
    }

    private readonly SortedSet<int> _AdditionnalAddresses = [];
    [Newtonsoft.Json.JsonIgnore]
    [JsonIgnore]
    public IEnumerable<int> AdditionnalAddressesAsEnumerable => _AdditionnalAddresses;

    [Newtonsoft.Json.JsonIgnore]
    [JsonIgnore]
    public int MainRangeCount => Last - First + 1;

    [Newtonsoft.Json.JsonIgnore]
    [JsonIgnore]
    public int AdditionnalAddressesCount => _AdditionnalAddresses.Count;

    public bool MainRangeIncludes(int address) => address >= First && address <= Last;

    public void GrowToInclude(ComSystemAddresses other)
    {
        // An empty range in the other instance adds no bounds; only its extras are merged.
        if (other.MainRangeCount > 0)
        {
            // An empty own range takes the other's bounds, so its stale ones are not kept.
            if (MainRangeCount <= 0) (First, Last) = (other.First, other.Last);
            if (other.First < First) First = other.First;
            if (other.Last > Last) Last = other.Last;
        }
        // Own extras that the widened range now covers leave the set, so they are not listed twice.
        _AdditionnalAddresses.RemoveWhere(MainRangeIncludes);
        foreach (var v in other._AdditionnalAddresses)
        {
            if (!MainRangeIncludes(v))
                _AdditionnalAddresses.Add(v);
        }
    }

    [Newtonsoft.Json.JsonIgnore]
    [JsonIgnore]
    public (int First, int Last) GlobalRangeIncludingAdditionnalAddresses
    {
        get
        {
            if (_AdditionnalAddresses.Count <= 0) return (First, Last);
            // SortedSet First() and Last() are its minimum and maximum: range 10..12 with extras
            // {3, 40} gives (3, 40).
            return (Math.Min(First, _AdditionnalAddresses.First()), Math.Max(Last, _AdditionnalAddresses.Last()));
        }
    }

    public object Clone()
    {
        // Assigning through the getter hands over an array copy, so the clone fills its own set.
        return new ComSystemAddresses { First = First, Last = Last, AdditionnalAddresses = AdditionnalAddresses };
    }

    public bool Equals(ComSystemAddresses? other)
    {
        if (other is null) return false;
        if (First != other.First) return false;
        if (Last != other.Last) return false;
        // Both sets are sorted, so an element-by-element comparison is enough to check equal
        // content.
        return _AdditionnalAddresses.SequenceEqual(other._AdditionnalAddresses);
    }

    public IEnumerator<int> GetEnumerator()
    {
        return new Enumerator(this);
    }

    private class Enumerator(ComSystemAddresses adresses) : IEnumerator<int>
    {
        private readonly ComSystemAddresses _Adresses = adresses;
        private readonly IEnumerator<int> _AdditionnalAddresses = adresses._AdditionnalAddresses.GetEnumerator();
        public int Current { get; set; }
        object? IEnumerator.Current => Current;

        public void Dispose()
        {
            _AdditionnalAddresses.Dispose();
        }
        private int _Index = -1;

        public bool MoveNext()
        {
            var i = _Index + 1;
            // Indexes 0 to MainRangeCount - 1 map to First + index: range 10..12 yields 10, 11, 12
            // before the first extra.
            if (i < _Adresses.MainRangeCount)
            {
                _Index = i;
                Current = _Adresses.First + _Index;
                return true;
            }
            if (_AdditionnalAddresses.MoveNext())
            {
                // The index keeps rising past the range count, so later calls skip the range check
                // and go on reading the extras.
                _Index = i;
                Current = _AdditionnalAddresses.Current;
                return true;
            }
            return false;
        }

        public void Reset()
        {
            _Index = -1;
            _AdditionnalAddresses.Reset();
        }
    }
}
