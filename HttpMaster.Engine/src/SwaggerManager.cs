/*
 * Turns an OpenAPI or Swagger description into HTTP request items, and then into a new project or
 * into additions to the open one. Parse reads the text from ManualData, a local file or a URL. It
 * builds SwaggerProject with an item for each operation it keeps, filling the URL, query string,
 * headers and a sample body from parameter and schema defaults, and it reports progress and
 * per-item errors through the two events. The caller can then adjust Include flags or
 * SelectedSwaggerItem, run Validate, and finally call CreateProject or UpdateProject, which turn
 * the chosen items into ProjectItem objects through ProjectItemManager. SwaggerProject is the
 * shared state these later calls read, so Parse must have filled it first; CurrentProject is
 * searched for matching items both while parsing and while updating.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Xml;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;
using Microsoft.OpenApi;
using Microsoft.OpenApi.Reader;

namespace HttpMaster.Engine
{
    /// <summary>
    /// Holds the settings for one import, the parsed result in SwaggerProject and the open project
    /// to compare against. An instance keeps that state between Parse, Validate and the create or
    /// update call.
    /// </summary>
    public class SwaggerManager
    {
        #region Private structs/classes
        /// <summary>
        /// Counter record used only during Parse: for each distinct base name it stores how many
        /// items have used it so far, so later items with the same name get a numbered suffix.
        /// </summary>
        private class ItemName
        {
            /// <summary>
            /// Base item name as produced from summary or operation id, matched case-insensitively
            /// under the current culture.
            /// </summary>
            internal string Name { get; set; }

            /// <summary>
            /// Number of items already given this base name, and so the suffix the next one
            /// receives.
            /// </summary>
            internal int NameCount { get; set; }
        }
        #endregion

        #region Public types, delegates and events
        /// <summary>
        /// Raised once per operation whose processing throws; a handler can set StopParse on the
        /// arguments to end Parse with an error result. With no handler attached, failing
        /// operations are skipped silently.
        /// </summary>
        public event EventHandler<SwaggerErrorEventArgs> SwaggerError;

        /// <summary>
        /// Raised once when Parse starts and once for every operation before its item is built; a
        /// handler can set IsCancelRequested to make Parse return Canceled at that point.
        /// </summary>
        public event EventHandler<SwaggerProgressEventArgs> SwaggerProgress;
        #endregion

        #region Public properties
        /// <summary>
        /// File path or absolute URL of the specification, used only when ManualData is blank. It
        /// is also stored as the project's source when no manual data was given.
        /// </summary>
        public string Source { private get; set; }
        /// <summary>
        /// Specification text entered directly; when it is not blank it takes priority over Source.
        /// </summary>
        public string ManualData { private get; set; }
        public Proxy Proxy { private get; set; }
        public int Timeout { get; set; }
        /// <summary>
        /// Open project, or null. When set, it provides the default name, description and URL,
        /// marks parsed items that already exist, and is the target of UpdateProject.
        /// </summary>
        public Project CurrentProject { private get; set; }
        /// <summary>
        /// Result of the last Parse that got as far as reading a document; the methods that follow
        /// read it and do not check it for null.
        /// </summary>
        public SwaggerProject SwaggerProject { get; private set; }
        /// <summary>
        /// Id of a single parsed item. When it is set, Validate and project creation consider only
        /// that item and ignore the Include flags.
        /// </summary>
        public string SelectedSwaggerItem { get; set; }
        public string RequestEncoding { private get; set; }
        public bool SaveCompact { private get; set; }
        public int DefaultTimeout { private get; set; }
        /// <summary>
        /// Selects the source of an item's name: 0 uses the summary, 1 the operation id; any other
        /// value, or a blank source, gives the name "item".
        /// </summary>
        public byte SwaggerNameData { get; set; }
        /// <summary>
        /// Selects the item description: 0 uses the description, 1 the summary; any other value, or
        /// a blank source, gives an empty description.
        /// </summary>
        public byte SwaggerDescriptionData { get; set; }
        /// <summary>
        /// When true, operations matching an item of CurrentProject are left out of the parse
        /// result entirely.
        /// </summary>
        public bool SwaggerExcludeExisting { get; set; }
        /// <summary>
        /// When true, operations matching an existing item start out included, so that they update
        /// it; otherwise they start out unticked.
        /// </summary>
        public bool SwaggerSelectExisting { get; set; }
        /// <summary>
        /// When true, Validate reports included items that share a non-blank operation id.
        /// </summary>
        public bool SwaggerPreventDuplicateOperationId { get; set; }
        #endregion
        
        #region Public methods
        /// <summary>
        /// Builds SwaggerProject from the specification and returns the overall outcome; sortType
        /// is passed to SortItems at the end unless it is 0. Items get their Index in the
        /// document's path and operation order before any sorting.
        /// </summary>
        public GlobalValues.SwaggerParseResultEnum Parse(int sortType)
        {
            // The start notification is sent before any data is read, so a listener can show
            // progress even while a file or URL is being fetched.
            SwaggerProgress?.Invoke(
                this,
                new SwaggerProgressEventArgs()
                {
                    ProgressInfo = FormStrings.obtainingData,
                    ParseAction = GlobalValues.SwaggerParseActionEnum.Started
                });

            // Read content from manual data or from standard (file or url) source
            var documentContent = ManualData;
            // Falls back to Source only when the manual text is blank. The file check comes first,
            // so a string that is both an existing path and a well-formed URL is read as a file.
            if (string.IsNullOrWhiteSpace(documentContent))
            {
                if (File.Exists(Source))
                {
                    documentContent = File.ReadAllText(Source);
                }
                else if (Uri.IsWellFormedUriString(Source, UriKind.Absolute))
                {
                    // Fetches the document with a GET request that uses the configured proxy and
                    // timeout, and reads the response as UTF-8.
                    var urlCaller = new UrlCaller()
                                    {
                                        InternetAddress = new Uri(Source, UriKind.Absolute),
                                        ResponseEncoding = "utf-8",
                                        Proxy = Proxy,
                                        Method = "GET",
                                        Timeout = Timeout
                                    };
                    urlCaller.CallUrl();
                    documentContent = urlCaller.ResponseContent;
                }
            }
            // Catches blank manual text as well as a file or response that yielded nothing; in
            // that case SwaggerProject keeps whatever value it had before.
            if (string.IsNullOrWhiteSpace(documentContent))
            {
                return GlobalValues.SwaggerParseResultEnum.NoDataFound;
            }

            // Get Open API document from content and check if Paths are set
            var openApiReaderSettings = new OpenApiReaderSettings();
            // Registers the YAML reader so YAML specifications can be loaded as well as JSON ones.
            openApiReaderSettings.AddYamlReader();
            // The text is encoded back to UTF-8 bytes because the loader reads from a stream; the
            // stream is disposed when Parse returns.
            using var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(documentContent));
            var openApiDocument = OpenApiDocument.Load(memoryStream, null, openApiReaderSettings).Document;
            if (openApiDocument == null)
            {
                return GlobalValues.SwaggerParseResultEnum.NoDataFound;
            }

            // Initialize the project item that will contain the parse result
            SwaggerProject = new SwaggerProject();
            // Values from the open project win; the specification's Info only fills what is still
            // blank, and a built-in default name is the last resort.
            if (CurrentProject != null)
            {
                SwaggerProject.Name = CurrentProject.Name;
                SwaggerProject.Description = CurrentProject.Description;
                SwaggerProject.GlobalUrl = CurrentProject.Url;
            }
            if (openApiDocument.Info != null)
            {
                SwaggerProject.Version = openApiDocument.Info.Version;
                if (string.IsNullOrWhiteSpace(SwaggerProject.Name))
                {
                    SwaggerProject.Name = openApiDocument.Info.Title;
                }
                if (string.IsNullOrWhiteSpace(SwaggerProject.Description))
                {
                    SwaggerProject.Description = openApiDocument.Info.Description;
                }
            }
            if (string.IsNullOrWhiteSpace(SwaggerProject.Name))
            {
                SwaggerProject.Name = FormStrings.defaultProjectName;
            }
            // Only the first server entry is used as the global URL, and only when the open
            // project gave none.
            if (string.IsNullOrWhiteSpace(SwaggerProject.GlobalUrl) &&
                openApiDocument.Servers != null && openApiDocument.Servers.Any())
            {
                SwaggerProject.GlobalUrl = openApiDocument.Servers[0].Url;
            }
            var rootProjectItem = new List<SwaggerProjectItem>();
            // Shared by every operation in this parse, so names repeat-numbered across the whole
            // document, not per path.
            var otherItemNames = new List<ItemName>();
            SwaggerProject.ProjectItems = rootProjectItem;
            // A document without Paths yields an Error result but leaves SwaggerProject set with
            // an empty item list.
            if (openApiDocument.Paths == null)
            {
                return GlobalValues.SwaggerParseResultEnum.Error;
            }

            // Iterate path/operations
            var executionOrder = 0;
            foreach (var path in openApiDocument.Paths)
            {
                var url = path.Key;

                // Paths without operations are skipped without a progress event.
                if (path.Value?.Operations == null)
                {
                    continue;
                }
                // Each operation is handled inside its own try block, so one failing operation
                // does not end the loop unless the error handler asks for it.
                foreach (var operation in path.Value.Operations)
                {
                    // Declared outside the try so the catch can report the operation id of an item
                    // that was already created.
                    SwaggerProjectItem projectItem = null;
                    try
                    {
                        // The HTTP method name is stored upper-cased, and MethodExpectsBody later
                        // matches it against the known methods.
                        var method = operation.Key.ToString()
                                            .ToUpperInvariant();
                        var item = operation.Value;
                        if (item == null)
                        {
                            continue; // for
                        }

                        // Determine item name from specification data, also check existing project item
                        var parsedItemName = DetermineItemSwaggerName(
                                item.Summary,
                                item.OperationId);
                        // Looks up the open project first by operation id, then by name; a hit
                        // marks this operation as already existing.
                        var correspondingItem = GetCorrespondingProjectItemFromOpenProject(
                            item.OperationId,
                            parsedItemName);
                        var itemAlreadyExits = correspondingItem != null;
                        // Excluded existing operations are dropped before the progress event and
                        // before an Index is taken.
                        if (itemAlreadyExits && SwaggerExcludeExisting)
                        {
                            continue; // for
                        }
                        var progressEventArgs = new SwaggerProgressEventArgs()
                                                {
                                                    ProgressInfo = parsedItemName,
                                                    ParseAction = GlobalValues.SwaggerParseActionEnum.Ongoing
                                                };
                        SwaggerProgress?.Invoke(
                            this,
                            progressEventArgs);
                        // Checked after each progress event, so cancellation stops before the
                        // current operation's item is created; items built so far remain in
                        // SwaggerProject.
                        if (progressEventArgs.IsCancelRequested)
                        {
                            return GlobalValues.SwaggerParseResultEnum.Canceled;
                        }

                        // Set the basic project item properties
                        projectItem = new SwaggerProjectItem()
                        {
                            Id = Guid.NewGuid()
                                     .ToString(),
                            OperationId = item.OperationId,
                            Url = url,
                            Method = method,
                            SwaggerName = parsedItemName,
                            Description = DetermineItemSwaggerDescription(
                                item.Description,
                                item.Summary),
                            Include = !itemAlreadyExits || SwaggerSelectExisting,
                            AlreadyExits = itemAlreadyExits,
                            Index = executionOrder++
                        };
                        // The item joins the result before parameters and body are processed, so
                        // an exception in those later steps leaves it in the list with the fields
                        // set up to that point.
                        rootProjectItem.Add(projectItem);

                        // Calculate project item name based on data and existing project item names
                        var nameCount = DetermineProjectItemNameCount(
                            projectItem.SwaggerName,
                            otherItemNames);
                        projectItem.Name = DetermineProjectItemName(
                            projectItem.SwaggerName,
                            nameCount);
                        // Has to run after the name is built, because it stores count plus one for
                        // the next item with this base name.
                        UpdateProjectItemNameCount(
                            projectItem.SwaggerName,
                            nameCount,
                            otherItemNames);

                        // Examine parameters
                        if (item.Parameters != null)
                        {
                            // Parameters without a location are ignored. Each kept parameter gets
                            // its schema default, or a "{name}" placeholder when it has no
                            // default.
                            foreach (var parameter in item.Parameters.Where(
                                p => p.In.HasValue))
                            {
                                var defaultValue = string.Empty;
                                if (parameter.Schema != null)
                                {
                                    defaultValue = GetDefaultData(parameter.Schema);
                                }
                                var parameterValue = DetermineParameterValue(parameter.Name, defaultValue);
                                switch (parameter.In)
                                {
                                    case ParameterLocation.Cookie:
                                    {
                                        // Inside the switch this continue moves on to the next
                                        // parameter, so cookie parameters are dropped without
                                        // trace.
                                        continue; // for
                                    }
                                    case ParameterLocation.Query:
                                    {
                                        // Appends "name=value" to the item URL; several query
                                        // parameters are appended in declaration order.
                                        projectItem.Url = HandleQueryStringParameter(
                                            parameter.Name,
                                            parameterValue,
                                            projectItem.Url);
                                    }

                                        break;
                                    case ParameterLocation.Header:
                                    {
                                        // Adds one header line per parameter, with lines separated
                                        // by the platform newline.
                                        projectItem.Headers = HandleHeaderParameter(
                                            parameter.Name,
                                            parameterValue,
                                            projectItem.Headers);
                                    }

                                        break;
                                    case ParameterLocation.Path:
                                    {
                                        // Replaces the "{name}" segment of the path. Example:
                                        // "/users/{id}" with default 5 becomes "/users/5"; without
                                        // a default, the value is "{id}" itself and the URL stays
                                        // unchanged.
                                        projectItem.Url = HandlePathParameter(
                                            parameter.Name,
                                            parameterValue,
                                            projectItem.Url);
                                    }

                                        break;
                                }
                            }
                        }

                        // Content Type and Body is only set for methods that actually expect a body
                        if (item.RequestBody?.Content == null || !item.RequestBody.Content.Any())
                        {
                            // Without a body definition, a body-carrying method still gets a JSON
                            // content type so Validate does not reject it. The continue then ends
                            // this operation, leaving Body unset.
                            if (MethodExpectsBody(projectItem.Method))
                            {
                                projectItem.ContentType = "application/json";
                            }
                            continue; // for
                        }
                        // Content is known to be non-empty here, so this always yields the first
                        // declared media type.
                        projectItem.ContentType = DetermineContentType(
                            method,
                            item.RequestBody.Content.Select(x => x.Key)
                                .ToList());

                        // Only the first media type's schema drives the sample body; it is the
                        // same entry whose key became the content type.
                        var openApiData = item.RequestBody.Content.First();
                        if (openApiData.Value?.Schema == null)
                        {
                            continue; // for
                        }
                        var isArray = openApiData.Value.Schema.Type == JsonSchemaType.Array;
                        // An array counts as an object when its items are objects, so an array of
                        // objects gets both wrappers below.
                        var isObject = openApiData.Value.Schema.Type == JsonSchemaType.Object ||
                                       (isArray &&
                                        openApiData.Value.Schema.Items?.Type == JsonSchemaType.Object);

                        // Create request body
                        var isFormBody = IsFormBody(projectItem.ContentType);
                        var isXmlBody = IsXmlBody(projectItem.ContentType);
                        // Anything that is neither a listed form type nor a listed XML type,
                        // including an unknown media type, gets a JSON body.
                        var isJsonBody = !isFormBody && !isXmlBody;
                        if (isFormBody)
                        {
                            // A form body is built only from the top-level schema properties;
                            // nested objects are not expanded.
                            projectItem.Body = CreateFormBody(openApiData.Value.Schema.Properties);
                        }
                        if (isXmlBody)
                        {
                            using (var bodyWriter = new XmlBodyWriter(
                                       RequestEncoding,
                                       1000))
                            {
                                var schema = openApiData.Value.Schema;
                                var itemsAdded = false;
                                // For an array of objects whose items carry an XML name, the item
                                // element is opened first and the schema's own XML element is
                                // nested inside it; the two closes below run in reverse order.
                                if (isArray && schema.Items != null)
                                {
                                    itemsAdded = schema.Items.Type == JsonSchemaType.Object && schema.Items.Xml != null;
                                    if (itemsAdded)
                                    {
                                        bodyWriter.WriteObjectStart(schema.Items.Xml.Name);
                                    }
                                }
                                var schemaAdded = false;
                                if (isObject && schema.Xml != null)
                                {
                                    bodyWriter.WriteObjectStart(schema.Xml.Name);
                                    schemaAdded = true;
                                }
                                // The properties come from the item schema for arrays and from the
                                // schema itself otherwise.
                                CreateXmlBody(
                                    isArray
                                        ? schema.Items
                                        : schema,
                                    bodyWriter);
                                if (schemaAdded)
                                {
                                    bodyWriter.WriteObjectEnd();
                                }
                                if (isArray && itemsAdded)
                                {
                                    bodyWriter.WriteObjectEnd();
                                }
                                // Pending output is flushed before the builder is read; reading it
                                // earlier could return incomplete XML.
                                bodyWriter.FlushData();
                                projectItem.Body = bodyWriter.Builder.ToString();
                            }
                        }
                        if (isJsonBody)
                        {
                            using (var bodyWriter = new JsonBodyWriter(1000))
                            {
                                // The brackets nest as "[", then "{" for object items, so an array
                                // of objects produces [ { ... } ]; an array of primitives produces
                                // an empty array because its item schema has no properties.
                                if (isArray)
                                {
                                    bodyWriter.WriteArrayStart(string.Empty);
                                }
                                if (isObject)
                                {
                                    bodyWriter.WriteObjectStart(string.Empty);
                                }
                                CreateJsonBody(
                                    isArray
                                        ? openApiData.Value.Schema.Items
                                        : openApiData.Value.Schema,
                                    bodyWriter);
                                if (isObject)
                                {
                                    bodyWriter.WriteObjectEnd();
                                }
                                if (isArray)
                                {
                                    bodyWriter.WriteArrayEnd();
                                }
                                // A primitive top-level schema writes no wrapper and has no
                                // properties, so the body ends up empty.
                                projectItem.Body = bodyWriter.Builder.ToString();
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // Pass parse item error to parse error event
                        if (SwaggerError == null)
                        {
                            // With no error subscriber the exception is swallowed and parsing goes
                            // on with the next operation.
                            continue; // for
                        }
                        var errorEventArgs = new SwaggerErrorEventArgs()
                                             {
                                                 OperationId = projectItem?.OperationId,
                                                 ErrorText = ExceptionUtils.CombineExceptionMessage(exception)
                                             };
                        SwaggerError(
                            this,
                            errorEventArgs);
                        // Only the handler's StopParse decides whether the whole parse ends;
                        // otherwise the loop goes on.
                        if (errorEventArgs.StopParse)
                        {
                            return GlobalValues.SwaggerParseResultEnum.Error;
                        }
                    }
                }
            }

            // Sort project items if user configured specific sorting
            if (sortType != 0)
            {
                SortItems(sortType);
            }
            return GlobalValues.SwaggerParseResultEnum.OK;
        }

        /// <summary>
        /// Reorders SwaggerProject.ProjectItems: 0 by original Index, 1 by operation id, 2 by name,
        /// 3 by URL and 4 by method, with the random item Id as tie-breaker. Any other value leaves
        /// the list as it is.
        /// </summary>
        public void SortItems(int sortType)
        {
            switch (sortType)
            {
                case 0:
                {
                    // Restores document order, since Index was assigned in the order the
                    // operations were read.
                    SwaggerProject.ProjectItems = SwaggerProject.ProjectItems
                                                                .OrderBy(x => x.Index)
                                                                .ToList();
                } break;
                case 1:
                {
                    SwaggerProject.ProjectItems = SwaggerProject.ProjectItems
                                                                .OrderBy(
                                                                    x => x.OperationId,
                                                                    StringComparer.CurrentCulture)
                                                                .ThenBy(
                                                                    x => x.Id,
                                                                    StringComparer.OrdinalIgnoreCase)
                                                                .ToList();
                } break;
                case 2:
                {
                    SwaggerProject.ProjectItems = SwaggerProject.ProjectItems
                                                                .OrderBy(
                                                                    x => x.Name,
                                                                    StringComparer.CurrentCulture)
                                                                .ThenBy(
                                                                    x => x.Id,
                                                                    StringComparer.OrdinalIgnoreCase)
                                                                .ToList();
                } break;
                case 3:
                {
                    SwaggerProject.ProjectItems = SwaggerProject.ProjectItems
                                                                .OrderBy(
                                                                    x => x.Url,
                                                                    StringComparer.CurrentCulture)
                                                                .ThenBy(
                                                                    x => x.Id,
                                                                    StringComparer.OrdinalIgnoreCase)
                                                                .ToList();
                } break;
                case 4:
                {
                    SwaggerProject.ProjectItems = SwaggerProject.ProjectItems
                                                                .OrderBy(
                                                                    x => x.Method,
                                                                    StringComparer.CurrentCulture)
                                                                .ThenBy(
                                                                    x => x.Id,
                                                                    StringComparer.OrdinalIgnoreCase)
                                                                .ToList();
                } break;
            }
        }

        /// <summary>
        /// Checks the parsed items that will be imported and returns the first problem found, or
        /// null when there is none. The checks run in order: project name, per-item fields, item
        /// URLs, then operation-id, name and clash checks against the open project.
        /// </summary>
        public ErrorData Validate()
        {
            // A project name is required only for a whole import; a single selected item skips
            // this check.
            if (string.IsNullOrWhiteSpace(SelectedSwaggerItem) &&
                string.IsNullOrEmpty(SwaggerProject.Name))
            {
                return new ErrorData(
                    GlobalValues.ErrorValuesEnum.MandatoryData,
                    FormStrings.projectName);
            }

            // This query is deferred, so it is evaluated again by each check below and always
            // reflects the current Include flags.
            var includedProjectItems = string.IsNullOrWhiteSpace(SelectedSwaggerItem)
                                           ? SwaggerProject.ProjectItems.Where(x => x.Include)
                                           : SwaggerProject.ProjectItems.Where(
                                               x => x.Id.Equals(
                                                   SelectedSwaggerItem,
                                                   StringComparison.OrdinalIgnoreCase));

            foreach (var item in includedProjectItems)
            {
                // Later checks overwrite earlier ones, so only the last missing field is reported.
                // Example: an item with a blank name and a blank URL is reported as missing its
                // URL.
                var missing = string.Empty;
                if (string.IsNullOrWhiteSpace(item.Name))
                {
                    missing = FormStrings.name;
                }
                if (string.IsNullOrWhiteSpace(item.Method))
                {
                    missing = FormStrings.method;
                }
                if (string.IsNullOrWhiteSpace(item.Url))
                {
                    missing = FormStrings.url;
                }
                // A body-carrying method needs a content type even without a body, and any item
                // with a body needs one whatever its method.
                if (MethodExpectsBody(item.Method) && string.IsNullOrWhiteSpace(item.ContentType))
                {
                    missing = FormStrings.contentType;
                }
                if (string.IsNullOrWhiteSpace(item.ContentType) && !string.IsNullOrWhiteSpace(item.Body))
                {
                    missing = FormStrings.contentType;
                }
                if (!string.IsNullOrWhiteSpace(missing))
                {
                    return new ErrorData(
                        GlobalValues.ErrorValuesEnum.DataMissingInItem,
                        new[]
                        {
                            item.SwaggerName,
                            missing
                        });
                }

                // When the item url is not absolute make sure that the global url is set
                if (!UrlUtils.IsValidUrl(item.Url) && string.IsNullOrEmpty(SwaggerProject.GlobalUrl))
                {
                    return new ErrorData(
                        GlobalValues.ErrorValuesEnum.ItemUrlIsNotValid,
                        item.SwaggerName);
                }
            }

            // Verify operation id's are unique for the items that should be included
            if (SwaggerPreventDuplicateOperationId)
            {
                // Compares operation ids case-sensitively under the current culture and ignores
                // blank ids; only the first duplicate group is reported.
                var duplicateOperationId = includedProjectItems
                                           .Where(x => !string.IsNullOrWhiteSpace(x.OperationId))
                                           .GroupBy(x => x.OperationId, StringComparer.CurrentCulture)
                                           .FirstOrDefault(x => x.Count() > 1);
                if (duplicateOperationId != null)
                {
                    return new ErrorData(
                        GlobalValues.ErrorValuesEnum.OperationIdIsNotUnique,
                        new[]
                        {
                            duplicateOperationId.Key
                        });
                }
            }

            // Verify item names are unique for the items that should be included
            var duplicateName = includedProjectItems.GroupBy(
                                                        x => x.Name,
                                                        StringComparer.CurrentCultureIgnoreCase)
                                                    .FirstOrDefault(x => x.Count() > 1);
            if (duplicateName != null)
            {
                return new ErrorData(
                    GlobalValues.ErrorValuesEnum.ItemNameIsNotUnique,
                    new[]
                    {
                        FormStrings.requestItems, duplicateName.Key
                    });
            }

            // Verify the new item names of all included items do not exist in the project already
            if (CurrentProject?.ProjectItems != null)
            {
                // A name clash with the open project is only an error when the item of that name
                // is not the one the item corresponds to. A corresponding item is updated in
                // place, so its own name may match.
                var existingProjectItems
                    = CurrentProject.ProjectItems.Select(x => new Tuple<string, string>(x.Name, x.OperationId))
                                    .ToList();
                // Example: an included item named "Orders" matches an existing item "Orders". If
                // the included item's own corresponding item, found by operation id or by name, is
                // that "Orders" item, it updates it and there is no clash; otherwise the name
                // clash is reported.
                var existingItemName
                    = includedProjectItems.Select(x => new Tuple<string, string, string>(x.Name, x.OperationId, x.SwaggerName))
                                          .ToList()
                                          .FirstOrDefault(
                                              s => existingProjectItems.Any(
                                                  p => p.Item1.Equals(
                                                           s.Item1,
                                                           StringComparison.CurrentCultureIgnoreCase) &&
                                                       GetCorrespondingProjectItemFromOpenProject(
                                                           s.Item2,
                                                           s.Item3)?.Name.Equals(
                                                           p.Item1,
                                                           StringComparison.CurrentCultureIgnoreCase) != true));
                if (existingItemName != null)
                {
                    return new ErrorData(
                        GlobalValues.ErrorValuesEnum.ItemNameExits,
                        new[]
                        {
                            existingItemName.Item1
                        });
                }
            }
            // Null means every check passed.
            return null;
        }

        /// <summary>
        /// Builds a new project from the parsed result. It takes project-level values from
        /// SwaggerProject and adds one new ProjectItem for each chosen item, with execution order
        /// starting at 1 and every timestamp taken from a single tick value.
        /// </summary>
        public Project CreateProject()
        {
            var projectManager = new ProjectManager()
            {
                DefaultEncoding = RequestEncoding,
                SaveCompact = SaveCompact,
                DefaultTimeout = DefaultTimeout
            };
            projectManager.CreateNewProject();
            var project = projectManager.CurrentProject;
            // The source is kept only for file or URL imports, since manually pasted text cannot
            // be read again later.
            project.SwaggerSource = string.IsNullOrWhiteSpace(ManualData)
                                        ? Source
                                        : null;
            // One tick value is shared by the project and all its items, so they carry the same
            // timestamp.
            var currentTicks = DateTime.UtcNow.Ticks;
            project.Name = SwaggerProject.Name;
            project.Description = SwaggerProject.Description;
            project.Url = SwaggerProject.GlobalUrl;
            // Uses the first protocol marked as default; First throws if none is marked.
            project.HttpProtocol = GlobalValues.HttpProtocols.First(x => x.Default)
                                               .Name;
            project.RequestEncoding = RequestEncoding;
            projectManager.SetCommonProperties(currentTicks);
            // Project item specific properties set in CreateProjectItems()
            project.ProjectItems = new List<ProjectItem>();
            const int projectItemExecutionOrder = 1;
            var newProjectItems = CreateProjectItems(
                SwaggerProject.ProjectItems,
                currentTicks,
                projectItemExecutionOrder,
                false);
            project.ProjectItems.AddRange(newProjectItems);
            return project;
        }

        /// <summary>
        /// Applies the parsed result to the open project. It overwrites name, description, URL and
        /// source, updates corresponding items in place and appends the others after the current
        /// highest execution order.
        /// </summary>
        public void UpdateProject()
        {
            CurrentProject.Name = SwaggerProject.Name;
            CurrentProject.Description = SwaggerProject.Description;
            CurrentProject.Url = SwaggerProject.GlobalUrl;
            CurrentProject.SwaggerSource = string.IsNullOrWhiteSpace(ManualData)
                                               ? Source
                                               : null;
            var currentTicks = DateTime.UtcNow.Ticks;
            if (CurrentProject.ProjectItems == null)
            {
                CurrentProject.ProjectItems = new List<ProjectItem>();
            }
            var currentExecutionOrder = 1;
            if (CurrentProject.ProjectItems.Any())
            {
                // Example: existing items with execution orders 1, 4 and 2 make new items start at
                // 5.
                currentExecutionOrder = CurrentProject.ProjectItems.Max(x => x.ExecutionOrder) + 1;
            }
            var newProjectItems = CreateProjectItems(
                SwaggerProject.ProjectItems,
                currentTicks,
                currentExecutionOrder,
                true);
            CurrentProject.ProjectItems.AddRange(newProjectItems);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Converts the chosen items into ProjectItem objects. It returns only the newly created
        /// ones; during an update, items matching an existing project item are changed in place
        /// inside CurrentProject and are not returned. The execution order counter advances for
        /// every processed item, new or existing.
        /// </summary>
        private List<ProjectItem> CreateProjectItems(
            List<SwaggerProjectItem> swaggerItems,
            long currentTicks,
            int currentExecutionOrder,
            bool isProjectUpdate)
        {
            var projectItems = new List<ProjectItem>();

            var projectItemManager = new ProjectItemManager();
            // The dynamic data manager is prepared only for updates, because HandleDynamicData
            // below is called only then.
            if (isProjectUpdate)
            {
                projectItemManager.CurrentProject = CurrentProject;
                projectItemManager.InitializeDynamicDataManager();
            }

            // Uses the same selection rule as Validate: either the single selected item or all
            // items flagged Include.
            foreach (var currentItem in string.IsNullOrWhiteSpace(SelectedSwaggerItem)
                                            ? swaggerItems.Where(x => x.Include)
                                            : swaggerItems.Where(
                                                x => x.Id.Equals(
                                                    SelectedSwaggerItem,
                                                    StringComparison.OrdinalIgnoreCase)))
            {
                // The match is looked up again here instead of reusing the flag from Parse, so it
                // reflects the open project as it is now.
                var correspondingProjectItem = isProjectUpdate
                                                   ? GetCorrespondingProjectItemFromOpenProject(
                                                       currentItem.OperationId,
                                                       currentItem.SwaggerName)
                                                   : null;
                if (correspondingProjectItem == null)
                {
                    // Creates a fresh item that becomes the manager's ProjectItem.
                    projectItemManager.CreateNewProjectItem(null);
                }
                else
                {
                    // Set the created item as the ProjectItem needed by the other methods on the ProjectItemManager
                    projectItemManager.ProjectItem = correspondingProjectItem;
                }
                var projectItem = projectItemManager.ProjectItem;

                projectItem.Name = currentItem.Name;
                projectItem.Description = currentItem.Description;
                projectItem.OperationId = currentItem.OperationId;
                // Null strings become empty strings so that stored items never hold null in these
                // text fields.
                projectItem.Url = SetStringProperty(currentItem.Url);
                projectItem.Method = currentItem.Method;
                projectItem.ContentType = SetStringProperty(currentItem.ContentType);
                projectItem.BodyViewer = OtherUtils.GetRequestBodyViewer(projectItem.ContentType);
                projectItem.RequestBody = SetStringProperty(currentItem.Body);
                projectItem.AdditionalHeaders = SetStringProperty(currentItem.Headers);
                // The URL type and body source are derived from values already normalised above,
                // so they work on empty strings rather than null.
                projectItem.UrlOption = DetermineUrlType(projectItem.Url);
                projectItem.BodySource = DetermineBodySource(projectItem.ContentType);
                projectItem.DisplayAdditionalHeaders = projectItem.AdditionalHeaders;
                projectItem.DisplayUrl = projectItem.Url;
                projectItem.DisplayRequestBody = projectItem.RequestBody;
                // The last argument tells the manager whether the item is new, and so whether its
                // creation data should be set.
                projectItemManager.SetCommonProperties(
                    currentTicks,
                    currentExecutionOrder++,
                    correspondingProjectItem == null);
                // If it is an update we might need the Dynamic Data Manager, we have to handle it for
                // existing project items as well, so need to call outside of is new project item code block
                if (isProjectUpdate)
                {
                    projectItemManager.HandleDynamicData(true);
                    var executionCount = projectItemManager.CalculateExecutionCount();
                    // A result of -1 is replaced by a count of 1 with the count marked as manual.
                    if (executionCount == -1)
                    {
                        projectItem.ExecutionCount = 1;
                        projectItem.ManualExecutionCount = true;
                    }
                    else
                    {
                        projectItem.ExecutionCount = executionCount;
                    }
                }

                if (correspondingProjectItem == null)
                {
                    projectItems.Add(projectItem);
                }
            }
            return projectItems;
        }

        /// <summary>
        /// Returns how many items have already used this base name in the current parse, or 0 for a
        /// name not seen yet.
        /// </summary>
        private int DetermineProjectItemNameCount(string name, IEnumerable<ItemName> otherItemNames)
        {
            var correspondingProjectItem = otherItemNames.FirstOrDefault(
                x => string.Compare(
                         x.Name,
                         name,
                         StringComparison.CurrentCultureIgnoreCase) == 0);
            if (correspondingProjectItem == null)
            {
                return 0;
            }
            return correspondingProjectItem.NameCount;
        }

        /// <summary>
        /// Records that one more item used the name, adding a counter entry the first time. It has
        /// to be called with the count just read from DetermineProjectItemNameCount for the
        /// numbering to stay consecutive.
        /// </summary>
        private void UpdateProjectItemNameCount(string name, int nameCount, List<ItemName> otherItemNames)
        {
            var correspondingProjectItem = otherItemNames.FirstOrDefault(
                x => string.Compare(
                         x.Name,
                         name,
                         StringComparison.CurrentCultureIgnoreCase) == 0);
            nameCount++;
            if (correspondingProjectItem == null)
            {
                otherItemNames.Add(
                    new ItemName()
                    {
                        Name = name,
                        NameCount = nameCount
                    });
                return;
            }
            correspondingProjectItem.NameCount = nameCount;
        }

        /// <summary>
        /// A count of 0 keeps the base name; a count of n appends "_n", so the second "Get user"
        /// becomes "Get user_1".
        /// </summary>
        private string DetermineProjectItemName(string name, int nameCount)
        {
            if (nameCount == 0)
            {
                return name;
            }
            return name + string.Format(
                       "_{0}",
                       nameCount);
        }

        /// <summary>
        /// Prefers the first declared media type. Without any, a method without a body gets no
        /// content type and a body-carrying method gets JSON.
        /// </summary>
        private string DetermineContentType(string method, List<string> actualConsumes)
        {
            if (actualConsumes != null && actualConsumes.Any())
            {
                return actualConsumes.First();
            }
            if (!MethodExpectsBody(method))
            {
                return string.Empty;
            }
            return "application/json";
        }

        /// <summary>
        /// Looks the method up case-insensitively in the known HTTP methods; an unknown method
        /// counts as not carrying a body.
        /// </summary>
        private bool MethodExpectsBody(string method)
        {
            var correspondingMethod = GlobalValues.HttpMethods.FirstOrDefault(
                x => string.Compare(
                         x.Name,
                         method,
                         StringComparison.OrdinalIgnoreCase) == 0);
            return correspondingMethod != null && correspondingMethod.AllowBody;
        }

        private string SetStringProperty(string value)
        {
            return value ?? string.Empty;
        }

        /// <summary>
        /// Any URL that UrlUtils does not accept as valid is treated as relative, including an
        /// empty one.
        /// </summary>
        private string DetermineUrlType(string url)
        {
            if (!UrlUtils.IsValidUrl(url))
            {
                return "relative";
            }
            return "absolute";
        }

        /// <summary>
        /// No content type gives no body source; multipart form data gets 2 and every other content
        /// type gets 0.
        /// </summary>
        private byte? DetermineBodySource(string contentType)
        {
            if (string.IsNullOrEmpty(contentType))
            {
                return null;
            }
            if (string.Compare(
                    contentType,
                    "multipart/form-data",
                    StringComparison.OrdinalIgnoreCase) == 0)
            {
                return (byte) 2;
            }
            return (byte) 0;
        }

        /// <summary>
        /// The pattern is the parameter name in braces, which the regex engine reads literally
        /// here, so every "{name}" occurrence in the URL is replaced.
        /// </summary>
        private string HandlePathParameter(string parameterName, string parameterValue, string url)
        {
            var regex = new Regex(string.Format(
                                      "{{{0}}}",
                                      parameterName));
            return regex.Replace(
                url,
                parameterValue);
        }

        private string HandleQueryStringParameter(string parameterName, string parameterValue, string url)
        {
            var queryString = parameterName + "=" + parameterValue;
            return UrlUtils.AppendQueryString(
                url,
                queryString);
        }

        /// <summary>
        /// Each header is formatted with the shared header format; a header is appended on a new
        /// line only when headers already exist.
        /// </summary>
        private string HandleHeaderParameter(string parameterName, string parameterValue, string currentItemHeaders)
        {
            var itemHeaderLine = string.Format(
                GlobalValues.HeaderFormat,
                parameterName,
                parameterValue);
            if (string.IsNullOrEmpty(currentItemHeaders))
            {
                return itemHeaderLine;
            }
            return currentItemHeaders + Environment.NewLine + itemHeaderLine;
        }

        /// <summary>
        /// Example: properties "name" with default "x" and "age" without default give "name=x",
        /// then the delimiter, then "age={age}".
        /// </summary>
        private string HandleFormParameter(string parameterName, string parameterValue, string currentItemBody)
        {
            var formInput = parameterName + "=" + parameterValue;
            if (string.IsNullOrEmpty(currentItemBody))
            {
                return formInput;
            }
            return currentItemBody + GlobalValues.BodyBuildDelimiter + formInput;
        }

        /// <summary>
        /// A non-blank default wins; otherwise a named parameter gets a "{name}" placeholder and an
        /// unnamed one an empty string. The body builders pass no name, so body fields without
        /// defaults stay empty.
        /// </summary>
        private string DetermineParameterValue(string name, string defaultValue)
        {
            if (!string.IsNullOrWhiteSpace(defaultValue))
            {
                return defaultValue;
            }
            if (string.IsNullOrWhiteSpace(name))
            {
                return string.Empty;
            }
            return string.Format(
                "{{{0}}}",
                name);
        }

        /// <summary>
        /// The whole content type is compared case-insensitively with the listed values, so a value
        /// with added parameters matches only if that exact string is listed.
        /// </summary>
        private bool IsXmlBody(string contentType)
        {
            return GlobalValues.XmlContentTypes.Contains(
                contentType,
                StringComparer.OrdinalIgnoreCase);
        }

        private bool IsFormBody(string contentType)
        {
            return GlobalValues.FormContentTypes.Contains(
                contentType,
                StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Example: with SwaggerNameData 1 and a blank operation id, the name is "item"; several
        /// such operations then become "item", "item_1" and so on.
        /// </summary>
        private string DetermineItemSwaggerName(string summary, string operationId)
        {
            var itemName = "item";
            if (SwaggerNameData == 0 &&
                !string.IsNullOrWhiteSpace(summary))
            {
                itemName = summary;
            }
            if (SwaggerNameData == 1 &&
                !string.IsNullOrWhiteSpace(operationId))
            {
                itemName = operationId;
            }
            return itemName;
        }

        private string DetermineItemSwaggerDescription(string description, string summary)
        {
            var itemDescription = string.Empty;
            if (SwaggerDescriptionData == 0 &&
                !string.IsNullOrWhiteSpace(description))
            {
                itemDescription = description;
            }
            if (SwaggerDescriptionData == 1 &&
                !string.IsNullOrWhiteSpace(summary))
            {
                itemDescription = summary;
            }
            return itemDescription;
        }

        /// <summary>
        ///     Convert the OpenAPI primitive type to a string (JSON primitive type), only  converting to string for a generic
        ///     body is not sufficient since the actual body data (construction, quoting, escaping etc) is determined by JSON
        ///     serializer.
        /// </summary>
        private string DeterminePrimitiveTypeDefaultValue(JsonNode defaultData)
        {
            // A missing default gives an empty string, and the caller then falls back to a
            // placeholder or an empty value.
            if (defaultData == null)
            {
                return string.Empty;
            }
            switch (defaultData.GetValueKind())
            {
                case JsonValueKind.String:
                case JsonValueKind.Number:
                {
                    // For a string node, ToString gives the bare text without JSON quotes, so the
                    // value can be dropped into URLs and bodies as it is.
                    return defaultData.ToString();
                }
                case JsonValueKind.True:
                case JsonValueKind.False:
                {
                    return defaultData.ToString()
                                      .ToLowerInvariant();
                }
                case JsonValueKind.Null:
                {
                    // An explicit JSON null default becomes the text "null", which counts as a
                    // non-blank default downstream.
                    return "null";
                }
            }
            // Object and array defaults are not turned into text.
            return string.Empty;
        }

        // If schema is an array get default type from array values 
        private string GetDefaultData(IOpenApiSchema schema)
        {
            // A schema's own default wins; for arrays the item default is the fallback. Example:
            // an integer array whose items default to 3 yields "3".
            var node = schema.Default;
            if (node == null && schema.Items != null)
            {
                node = schema.Items.Default;
            }
            return DeterminePrimitiveTypeDefaultValue(node);
        }

        /// <summary>
        /// Returns an empty string when there are no properties, so a form body may be blank.
        /// </summary>
        private string CreateFormBody(IDictionary<string, IOpenApiSchema> bodyProperties)
        {
            var bodyData = string.Empty;
            if (bodyProperties != null)
            {
                foreach (var schemaProperty in bodyProperties)
                {
                    var schema = schemaProperty.Value;
                    var defaultValue = string.Empty;
                    if (schema != null)
                    {
                        defaultValue = GetDefaultData(schema);
                    }
                    var parameterValue = DetermineParameterValue(
                        schemaProperty.Key,
                        defaultValue);
                    bodyData = HandleFormParameter(
                        schemaProperty.Key,
                        parameterValue,
                        bodyData);
                }
            }
            return bodyData;
        }

        /// <summary>
        /// Writes the properties of the schema as XML elements, recursing into nested objects and
        /// object arrays. Every start it writes is matched by an end in the same call, so the
        /// writer's nesting stays balanced.
        /// </summary>
        private void CreateXmlBody(IOpenApiSchema apiSchema, IBodyWriter bodyWriter)
        {
            // Schemas without properties, such as primitive array items, add nothing.
            if (apiSchema.Properties == null)
            {
                return;
            }
            foreach (var schemaProperty in apiSchema.Properties)
            {
                var schema = schemaProperty.Value;
                if (schema == null)
                {
                    continue;
                }
                var defaultValue = GetDefaultData(schema);
                // No name is passed, so a property without a default gets an empty value rather
                // than a placeholder.
                var parameterValue = DetermineParameterValue(
                    string.Empty,
                    defaultValue);
                var isArray = schema.Type == JsonSchemaType.Array;
                var isObject = schema.Type == JsonSchemaType.Object;
                    // Value type requires an element with a corresponding value
                if (!isArray && !isObject)
                {
                    bodyWriter.WriteElementName(schemaProperty.Key);
                    WriteValue(
                        schema.Type,
                        parameterValue,
                        bodyWriter);
                }
                var nameWasAlreadyWritten = false;
                // Object type and Xml name needs an element with the Xml name
                if (isObject && schema.Xml != null)
                {
                    // An object without an XML name gets no wrapper element, so its properties are
                    // written straight into the parent element.
                    bodyWriter.WriteObjectStart(schema.Xml.Name);
                    nameWasAlreadyWritten = true;
                }
                if (isArray)
                {
                    bodyWriter.WriteArrayStart(schemaProperty.Key);
                    var arrayItemStarted = false;
                    // Only object items are expanded; an array of primitives gets its array
                    // element and an optional named wrapper but no values.
                    if (schema.Items?.Type == JsonSchemaType.Object)
                    {
                        // Object within array uses the name in the Xml node to guarantee uniqueness
                        if (schema.Items.Xml != null)
                        {
                            bodyWriter.WriteObjectStart(schema.Items.Xml.Name);
                            arrayItemStarted = true;
                        }
                    }
                    else if (schema.Xml != null)
                    {
                        bodyWriter.WriteObjectStart(schema.Xml.Name);
                        arrayItemStarted = true;
                    }
                    if (schema.Items?.Type == JsonSchemaType.Object)
                    {
                        CreateXmlBody(
                            schema.Items,
                            bodyWriter);
                    }
                    // This end element is written only when a start element above was
                    // written.
                    if (arrayItemStarted)
                    {
                        bodyWriter.WriteObjectEnd();
                    }
                    bodyWriter.WriteArrayEnd();
                }
                else if (schema.Properties != null)
                {
                    // Also reached for an object without an XML name, whose properties are then
                    // written at the current level.
                    CreateXmlBody(
                        schema,
                        bodyWriter);
                }
                if (nameWasAlreadyWritten)
                {
                    bodyWriter.WriteObjectEnd();
                }
            }
        }

        /// <summary>
        /// Writes the properties of the schema as JSON members with typed sample values, recursing
        /// into nested objects and arrays; the caller opens and closes the enclosing braces.
        /// </summary>
        private void CreateJsonBody(IOpenApiSchema apiSchema, IBodyWriter bodyWriter)
        {
            if (apiSchema.Properties == null)
            {
                return;
            }
            foreach (var schemaProperty in apiSchema.Properties)
            {
                var schema = schemaProperty.Value;
                if (schema == null)
                {
                    continue;
                }
                var defaultValue = GetDefaultData(schema);
                var parameterValue = DetermineParameterValue(
                    string.Empty,
                    defaultValue);
                var isArray = schema.Type == JsonSchemaType.Array;
                var isObject = schema.Type == JsonSchemaType.Object;
                // Value type requires a value itself
                var isValue = !isArray && !isObject;
                // Every member name is written before its value, object or array.
                bodyWriter.WriteElementName(schemaProperty.Key);
                if (isValue)
                {
                    WriteValue(
                        schema.Type,
                        parameterValue,
                        bodyWriter);
                }
                if (isObject)
                {
                    bodyWriter.WriteObjectStart(string.Empty);
                }
                if (isArray)
                {
                    bodyWriter.WriteArrayStart(string.Empty);
                    if (schema.Items?.Type == JsonSchemaType.Object)
                    {
                        bodyWriter.WriteObjectStart(string.Empty);
                        CreateJsonBody(
                            schema.Items,
                            bodyWriter);
                        bodyWriter.WriteObjectEnd();
                    }
                    else
                    {
                        // An array of primitives gets one sample element typed by the item schema,
                        // for example [0] for integers, [false] for booleans and [""] for strings
                        // or unknown types.
                        WriteValue(
                            schema.Items?.Type,
                            string.Empty,
                            bodyWriter);
                    }
                    bodyWriter.WriteArrayEnd();
                }
                else if (schema.Properties != null)
                {
                    CreateJsonBody(
                        schema,
                        bodyWriter);
                }
                if (isObject)
                {
                    bodyWriter.WriteObjectEnd();
                }
            }
        }

        /// <summary>
        /// Converts the text to the schema's type so the writer emits a number or boolean rather
        /// than a string; text that cannot be parsed becomes 0 or false. Other or missing types are
        /// written as text.
        /// </summary>
        private void WriteValue(JsonSchemaType? dataType, string dataValue, IBodyWriter bodyWriter)
        {
            var isInteger = dataType == JsonSchemaType.Integer;
            var isBoolean = dataType == JsonSchemaType.Boolean;
            var isNumeric = dataType == JsonSchemaType.Number;
            if (isInteger)
            {
                bodyWriter.WriteElementValue(GetIntegerValue(dataValue));
            }
            else if (isBoolean)
            {
                bodyWriter.WriteElementValue(GetBooleanValue(dataValue));
            }
            else if (isNumeric)
            {
                bodyWriter.WriteElementValue(GetNumericValue(dataValue));
            }
            else
            {
                dataValue = dataValue ?? string.Empty;
                bodyWriter.WriteElementValue(dataValue);
            }
        }

        /// <summary>
        /// Example: a default of "12.5" on an integer property does not parse and becomes 0.
        /// </summary>
        private int GetIntegerValue(string parameterValue)
        {
            if (!int.TryParse(
                    parameterValue,
                    out var value))
            {
                return 0;
            }
            return value;
        }

        private bool GetBooleanValue(string parameterValue)
        {
            if (!bool.TryParse(
                    parameterValue,
                    out var value))
            {
                return false;
            }
            return value;
        }

        /// <summary>
        /// Parsing uses the current culture's number format; a failure gives 0.
        /// </summary>
        private decimal GetNumericValue(string parameterValue)
        {
            if (!decimal.TryParse(
                    parameterValue,
                    out var value))
            {
                return decimal.Zero;
            }
            return value;
        }

        /// <summary>
        /// Finds the open project's item for a parsed operation. It tries the operation id first,
        /// compared case-sensitively under the current culture and only against items that have
        /// one, then falls back to the name among items without an operation id. It returns null
        /// when no project or no match exists.
        /// </summary>
        public ProjectItem GetCorrespondingProjectItemFromOpenProject(
            string parsedOperationId,
            string parsedSummary)
        {
            if (CurrentProject?.ProjectItems == null)
            {
                return null;
            }
            // Try on unique id first, if not available then use name (which is the label in OpenApi specification)
            var correspondingProjectItem = CurrentProject.ProjectItems.FirstOrDefault(
                x => !string.IsNullOrWhiteSpace(x.OperationId) &&
                     x.OperationId.Equals(
                         parsedOperationId,
                         StringComparison.CurrentCulture));
            if (correspondingProjectItem != null)
            {
                return correspondingProjectItem;
            }
            // Example: an existing item "List orders" with no operation id matches a parsed item
            // named "List orders" whose operation id matches nothing; an existing item with any
            // operation id is never matched by name.
            return CurrentProject.ProjectItems.FirstOrDefault(
                x => string.IsNullOrWhiteSpace(x.OperationId) &&
                     x.Name.Equals(
                    parsedSummary,
                    StringComparison.CurrentCulture));
        }

        /// <summary>
        /// Returns the parsed item with this id, compared without regard to case; First throws when
        /// no item matches.
        /// </summary>
        public SwaggerProjectItem GetSwaggerProjectItem(string itemId)
        {
            return SwaggerProject.ProjectItems.First(
                x => string.Compare(
                         x.Id,
                         itemId,
                         StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>
        /// True when at least one parsed item is flagged Include, regardless of
        /// SelectedSwaggerItem.
        /// </summary>
        public bool IsAnyItemIncluded => SwaggerProject.ProjectItems.Any(x => x.Include);
        #endregion
    }
}
