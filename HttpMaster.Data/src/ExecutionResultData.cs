/*
 * Shapes an execution report that can be written as JSON through Newtonsoft attributes or as XML
 * through XmlSerializer attributes, with the same snake_case names in both. The tree runs from the
 * report to its items, each item's executions, and each execution's validations.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace HttpMaster.Data;

/// <summary>
/// XmlType gives this type the XML name execution_data; JSON output uses only the property names
/// below.
/// </summary>
[XmlType("execution_data")]
public class ExecutionResultData
{
    [JsonProperty("id")]
    [XmlElement("id")]
    public Guid Id { get; set; }

    [JsonProperty("create_date")]
    [XmlElement("create_date")]
    public DateTime CreateDate { get; set; }

    [JsonProperty("version")]
    [XmlElement("version")]
    public int Version { get; set; }

    [JsonProperty("status")]
    [XmlElement("status")]
    public bool Status { get; set; }

    [JsonProperty("items")]
    [XmlArray("items")]
    [XmlArrayItem("item")]
    public List<ExecutionResultItem> Items { get; set; }
}

/// <summary>
/// One run of an item, identified by its index, with its overall status and per-validation results.
/// </summary>
public class ExecutionResultExecution
{
    [JsonProperty("index")]
    [XmlElement("index")]
    public int Index { get; set; }

    [JsonProperty("status")]
    [XmlElement("status")]
    public bool Status { get; set; }

    [JsonProperty("validations")]
    [XmlArray("validations")]
    [XmlArrayItem("validation")]
    public List<ExecutionResultValidation> Validations { get; set; }
}

public class ExecutionResultItem
{
    [JsonProperty("name")]
    [XmlElement("name")]
    public string Name { get; set; }

    [JsonProperty("status")]
    [XmlElement("status")]
    public bool Status { get; set; }

    /// <summary>
    /// These counts are plain values; nothing here makes success_count and failure_count add up to
    /// execution_count.
    /// </summary>
    [JsonProperty("execution_count")]
    [XmlElement("execution_count")]
    public int ExecutionCount { get; set; }

    [JsonProperty("success_count")]
    [XmlElement("success_count")]
    public int SuccessCount { get; set; }

    [JsonProperty("failure_count")]
    [XmlElement("failure_count")]
    public int FailureCount { get; set; }

    [JsonProperty("executions")]
    [XmlArray("executions")]
    [XmlArrayItem("execution")]
    public List<ExecutionResultExecution> Executions { get; set; }
}

/// <summary>
/// One named validation check and whether it passed, the leaf of the report tree.
/// </summary>
public class ExecutionResultValidation
{
    [JsonProperty("name")]
    [XmlElement("name")]
    public string Name { get; set; }

    [JsonProperty("status")]
    [XmlElement("status")]
    public bool Status { get; set; }
}
