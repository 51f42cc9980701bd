/*
 * Links an element uuid to a role name. The comparer treats two entries as equal when their roles
 * match, ignoring the uuid.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace libBELLENIXCore8.DTO.Metrology
{
    public class ElementRoleCfg
    {
        
        [JsonProperty("uuid")]
        public required string UUID
        { get; set; }

        [JsonProperty("role")]
        public required string Role
        {
            get; set;
        }
    }

    public class ElementRoleCfgComparer : IEqualityComparer<ElementRoleCfg>
    {
        public bool Equals(ElementRoleCfg? x, ElementRoleCfg? y)
        {
            // Two null arguments compare as not equal.
            return x is not null && y is not null && x.Role == y.Role;
        }

        public int GetHashCode(ElementRoleCfg obj)
        {
            // Hashes only Role, so entries that compare equal also share a hash.
            return obj.Role.GetHashCode();
        }
    }
}
