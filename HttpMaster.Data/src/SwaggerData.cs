using System;
using System.Collections.Generic;
using HttpMaster.Global;

namespace HttpMaster.Data
{
  /// <summary>
  /// This class holds the complete evaluated swagger project
  /// </summary>
  public class SwaggerProject
  {
    /// <summary>
    /// Project-level data taken from the API description, holding the shared base URL and every
    /// converted operation.
    /// </summary>
    public string Name { get; set; }
    public string Description { get; set; }
    public string Version { get; set; }
    public string GlobalUrl { get; set; }
    /// <summary>
    /// One entry for each operation; an entry is included or skipped through its Include flag.
    /// </summary>
    public List<SwaggerProjectItem> ProjectItems { get; set; }
  }

  /// <summary>
  /// A single operation converted into request-item fields: URL, method, headers, content type and
  /// body.
  /// </summary>
  public class SwaggerProjectItem
  {
    /// <summary>
    /// Include/Exclude item
    /// </summary>
    public bool Include { get; set; }

    /// <summary>
    /// Id of the item
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Operation Id for the item
    /// </summary>
    public string OperationId { get; set; }

    /// <summary>
    /// Result Name cleaned so that it is ok as a item name
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Name Directly as it is given in the swagger file
    /// </summary>
    public string SwaggerName { get; set; }

    /// <summary>
    /// Result description
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Url for the Operation
    /// </summary>
    public string Url { get; set; }

    /// <summary>
    /// Method for the Operation
    /// </summary>
    public string Method { get; set; }

    /// <summary>
    /// Headers for the item
    /// </summary>
    public string Headers { get; set; }

    /// <summary>
    /// ContentType for the item
    /// </summary>
    public string ContentType { get; set; }

    /// <summary>
    /// It also holds the body data for the item
    /// </summary>
    public string Body { get; set; }

    /// <summary>
    /// If the OperationId already exits
    /// </summary>
    public bool AlreadyExits { get; set; }

    /// <summary>
    /// Index for the operation
    /// </summary>
    public int Index { get; set; }
  }
}
