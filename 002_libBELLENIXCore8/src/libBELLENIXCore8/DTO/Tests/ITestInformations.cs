/*
 * Gathers the general data of a test: IDs, operator, dates, laboratory, the filter under test,
 * housing, filter list, standard, fluid and contaminant. Each is mapped to a snake_case JSON name.
 * Through INotifyPropertyChanged, implementations can raise change events.
 */
using libBELLENIXCore8.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace libBELLENIXCore8.DTO.Tests
{
    public interface ITestInformations: INotifyPropertyChanged
    {
        [JsonProperty("id")]
        uint ID { get; set; }
        /// <summary>
        /// UUID has no setter in the interface, so its value comes from the implementation.
        /// </summary>
        [JsonProperty("uuid")]
        string UUID { get; }
        [JsonProperty("operator")]
        User Operator { get; set; }
        [JsonProperty("date")]
        DateTime Date { get; set; }
        [JsonProperty("start_date")]
        DateTime StartDate { get; set; }
        [JsonProperty("laboratory")]
        string Laboratory { get; set; }
        /// <summary>
        /// The single "filter" (an IFilter) and the "filters" list of Filter are separate JSON
        /// keys.
        /// </summary>
        [JsonProperty("filter")]
        IFilter Filter { get; set; }
        [JsonProperty("housing")]
        Sample Housing { get; set; }
        [JsonProperty("filters")]
        List<Filter> Filters { get; set; }
        [JsonProperty("standard")]
        TestStandard Standard { get; set; }
        [JsonProperty("fluid")]
        Fluid Fluid { get; set; }
        [JsonProperty("contaminant")]
        Contaminant Contaminant { get; set; }
    }
}
