/*
 * Manages one working ProjectItem within its owning Project. It creates new items with attribute
 * and project-based defaults, clones items, stamps create and change audit data, and validates the
 * item before saving. It converts the item's URL, body and header text between the display form,
 * which contains parameter and chaining names, and the stored form, which contains ids. It also
 * keeps the execution count and the item's pre- and post-action lists up to date. All methods
 * share the ProjectItem, CurrentProject and one DynamicDataManager instance. That instance's lists
 * and union must be prepared before any conversion runs: Validate does this itself, and
 * UpdateDynamicDataChanges and VerifyItemExecutionCount do it before calling ConnectDynamicData.
 */
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Engine;

public class ProjectItemManager : BaseManager
{
    /// <summary>
    /// A single converter is reused for every call. Its DynamicParameters, Chainings, union and
    /// input/output values carry over between calls, so each method assigns what it needs before
    /// converting or counting.
    /// </summary>
    private readonly DynamicDataManager _dynamicDataManager = new DynamicDataManager();

    /// <summary>
    /// Only CreateNewProjectItem and SetNewExecutionOrderIndex tolerate a null project. Validate,
    /// the conversion and count methods, and IsNameAlreadyInUse all dereference it directly, so it
    /// must be assigned before they are called.
    /// </summary>
    public Project CurrentProject { get; set; } = null!;

    /// <summary>
    /// This is the item every method reads and changes. CreateNewProjectItem and Clone replace it
    /// with a new instance.
    /// </summary>
    public ProjectItem ProjectItem { get; set; } = null!;

    public void CreateNewProjectItem(string? displayGroupId = null)
    {
        ProjectItem = new ProjectItem();

        // set default values
        foreach (var prop in ProjectItem.GetType().GetProperties().Where(x => x.IsDefined(typeof(VersionAttribute), false)))
        {
            // Read-only properties are skipped even when they carry a VersionAttribute default.
            if (prop.CanWrite)
            {
                // First cannot fail here, because the Where filter above already kept only
                // properties that define the attribute.
                var versionAttribute = (VersionAttribute)prop.GetCustomAttributes(typeof(VersionAttribute), false).First();
                // A null default leaves the property with whatever value the ProjectItem
                // constructor gave it.
                if (versionAttribute.DefaultValue != null)
                    prop.SetValue(ProjectItem, versionAttribute.DefaultValue, null); // throws error if fails
            }
        }

        // if project exists, determine default URL option
        if (CurrentProject != null)
        {
            ProjectItem.UrlOption = string.IsNullOrEmpty(CurrentProject.Url)
                ? ProjectItem.UrlOption
                : "relative";
            // The flag is true only when the project has a query string, which matches the
            // Validate rule that rejects appending to an empty project query string.
            ProjectItem.AppendGlobalQueryString = !string.IsNullOrEmpty(CurrentProject.QueryString);
        }

        // get new id key and assign default values
        var itemId = GetNewItemId();
        ProjectItem.Id = itemId;
        // First throws if no entry in HttpMethods is flagged Default.
        ProjectItem.Method = GlobalValues.HttpMethods.First(x => x.Default).Name;
        ProjectItem.DisplayUrl = string.Empty;
        ProjectItem.DisplayRequestBody = string.Empty;
        ProjectItem.DisplayAdditionalHeaders = string.Empty;
        // IsFresh marks an item that has never been saved, so UpdateAfterSave stamps create data
        // on its first save.
        ProjectItem.IsFresh = true;
        ProjectItem.IsNew = true;

        // add the item if the current display group exists in the project
        if (CurrentProject != null && !string.IsNullOrWhiteSpace(displayGroupId))
        {
            // A ProjectManager built on CurrentProject performs the display-group lookup and the
            // insertion.
            var displayGroupManager = new ProjectManager { CurrentProject = CurrentProject };
            // An unknown group id is skipped silently, and the new item then belongs to no group.
            if (displayGroupManager.DoesDisplayGroupExist(displayGroupId))
            {
                displayGroupManager.AddItemsToDisplayGroup(displayGroupId, [itemId]);
            }
        }
    }

    /// <summary>
    /// For new items, the execution count is reset to 1 and the order is set. Create and change
    /// data then use the same ticks, so a new item's create and change dates are equal. Change data
    /// and the dirty flag are set on every call.
    /// </summary>
    public void SetCommonProperties(long currentTicks, int executionOrder, bool isNew)
    {
        // set create data only if a new item is being added
        if (isNew)
        {
            ProjectItem.ExecutionCount = 1;
            ProjectItem.ExecutionOrder = executionOrder;
            SetCreateData(currentTicks);
        }

        // always setting change data
        SetChangeData(currentTicks);

        // update is dirty
        ProjectItem.IsDirty = true;
    }

    /// <summary>
    /// The cloned item gets a new id and fresh create and change stamps from a single tick value.
    /// Its name is made unique against currentItemNames.
    /// </summary>
    public void Clone(ProjectItem projectItem, IList<string> currentItemNames)
    {
        // copy object
        ProjectItem = (ProjectItem)projectItem.Clone();

        // get current ticks
        var currentTicks = DateTime.UtcNow.Ticks;

        // set unique id and date properties
        ProjectItem.Id = GetNewItemId();
        SetCreateData(currentTicks);
        SetChangeData(currentTicks);

        // set new flags
        ProjectItem.IsDirty = true;
        // IsFresh is false, so a later UpdateAfterSave keeps the create data stamped here instead
        // of stamping it again.
        ProjectItem.IsFresh = false;
        ProjectItem.IsNew = true;
        ProjectItem.IsLocked = false;

        // create non-conflicting name
        ProjectItem.Name = OtherUtils.CreateCloneName(ProjectItem.Name, currentItemNames);
    }

    /// <summary>
    /// The new index is one past the highest existing order, so gaps are never filled. For orders
    /// 1, 4 and 2 the result is 5. A null project, null list or empty list gives 1.
    /// </summary>
    public void SetNewExecutionOrderIndex()
    {
        ProjectItem.ExecutionOrder = 1;
        if (CurrentProject?.ProjectItems is { Count: > 0 })
        {
            ProjectItem.ExecutionOrder = CurrentProject.ProjectItems.Max(x => x.ExecutionOrder) + 1;
        }
    }

    /// <summary>
    /// Create data is stamped only on an item's first save. The two separate UtcNow reads mean the
    /// create and change ticks can differ slightly. Afterwards the item is marked not fresh and
    /// locked.
    /// </summary>
    public void UpdateAfterSave()
    {
        // set change data
        if (ProjectItem.IsFresh)
            SetCreateData(DateTime.UtcNow.Ticks);
        SetChangeData(DateTime.UtcNow.Ticks);

        // update item date properties
        ProjectItem.IsDirty = true;

        // update item status
        ProjectItem.IsFresh = false;
        ProjectItem.IsLocked = true;
    }

    /// <summary>
    /// Create and change stamps both take the current user and machine from OtherUtils at the
    /// moment of the call.
    /// </summary>
    private void SetCreateData(long currentTicks)
    {
        ProjectItem.CreateDate = currentTicks;
        ProjectItem.CreateUser = OtherUtils.GetCurrentUser();
        ProjectItem.CreateMachine = OtherUtils.GetMachineName();
    }

    private void SetChangeData(long currentTicks)
    {
        ProjectItem.ChangeDate = currentTicks;
        ProjectItem.ChangeUser = OtherUtils.GetCurrentUser();
        ProjectItem.ChangeMachine = OtherUtils.GetMachineName();
    }

    /// <summary>
    /// Checks run in a fixed order, and the first failure is returned as ErrorData; null means the
    /// item is valid. The method also changes the item: it converts dynamic text, may prepend a URL
    /// scheme, and sets ExecutionCount and ValidationRule. Changes made before a later check fails
    /// stay on the item.
    /// </summary>
    public ErrorData? Validate(GlobalValues.ProjectValidationEnum validationOption)
    {
        // id
        if (!OtherUtils.CheckValidGuid(ProjectItem.Id))
        {
            return new(GlobalValues.ErrorValuesEnum.InvalidData);
        }

        // create date
        if (ProjectItem.CreateDate < 0)
        {
            return new(GlobalValues.ErrorValuesEnum.InvalidData);
        }

        // change date
        if (ProjectItem.ChangeDate < 0)
        {
            return new(GlobalValues.ErrorValuesEnum.InvalidData);
        }

        // name not empty
        if (string.IsNullOrEmpty(ProjectItem.Name))
        {
            return new(GlobalValues.ErrorValuesEnum.RequiredName, FormStrings.projectItemName);
        }

        // name already exists
        if (CurrentProject.ProjectItems.Where(x => string.Compare(x.Id, ProjectItem.Id, StringComparison.OrdinalIgnoreCase) != 0).Select(x => x.Name).Contains(ProjectItem.Name, StringComparer.CurrentCultureIgnoreCase))
        {
            // The item itself is excluded by comparing ids with OrdinalIgnoreCase. Names are
            // compared ignoring case, so "Login" and "login" count as duplicates.
            return new(GlobalValues.ErrorValuesEnum.DuplicateName);
        }

        // url option is valid
        if (!GlobalValues.UrlTypes.Select(x => x.Id).Contains(ProjectItem.UrlOption, StringComparer.InvariantCultureIgnoreCase))
        {
            return new(GlobalValues.ErrorValuesEnum.RequiredField, FormStrings.projectItemUrlOption);
        }

        // global query string is being set when project level query string is empty
        if (ProjectItem.AppendGlobalQueryString && string.IsNullOrEmpty(CurrentProject.QueryString))
        {
            return new(GlobalValues.ErrorValuesEnum.EmptyGlobalQueryStringNotAppend);
        }

        // check to see dynamic parameter and chaining names are included in any input properties
        var isSave = validationOption == GlobalValues.ProjectValidationEnum.SaveRule;
        // The union of parameters and chainings has to exist before HandleDynamicData converts
        // names and ids.
        InitializeDynamicDataManager();
        // On save, the display text is converted into the stored text. Otherwise, the stored text
        // refreshes the display text.
        HandleDynamicData(isSave);

        // against configured url option
        switch (ProjectItem.UrlOption)
        {
            case "absolute": // url is required
                if (string.IsNullOrEmpty(ProjectItem.DisplayUrl))
                    return new(GlobalValues.ErrorValuesEnum.RequiredField, FormStrings.projectItemUrl);
                // add scheme unless projectItemUrl starts with a parameter or chaining name
                if (!(CurrentProject.DynamicParameters.Select(x => $"{{{x.Name}}}").Any(x => ProjectItem.DisplayUrl.StartsWith(x, StringComparison.CurrentCultureIgnoreCase))
                    || CurrentProject.Chainings.Select(x => $"{{{x.Name}}}").Any(x => ProjectItem.DisplayUrl.StartsWith(x, StringComparison.CurrentCultureIgnoreCase))))
                {
                    // The scheme is prepended to both the display and stored URL. It is skipped
                    // when the display URL starts with a braced parameter or chaining name: for
                    // example, "{host}/api" with a parameter named host is left as it is.
                    var newUrl = UrlUtils.PrependUrlScheme(ProjectItem.DisplayUrl);
                    ProjectItem.DisplayUrl = newUrl;
                    ProjectItem.Url = UrlUtils.PrependUrlScheme(ProjectItem.Url);
                }
                break;
            // A relative item URL only makes sense when there is a project URL for it to be
            // combined with.
            case "relative": // url can be specified only if project relative is set
                if (string.IsNullOrEmpty(ProjectItem.DisplayUrl))
                    return new(GlobalValues.ErrorValuesEnum.RequiredField, FormStrings.projectItemUrl);
                if (string.IsNullOrEmpty(CurrentProject.Url))
                    return new(GlobalValues.ErrorValuesEnum.EmptyUrl);
                break;
            // With this option the item supplies no URL of its own, so the project URL must be
            // set.
            case "none": // item url must be empty and project url must be set
                if (!string.IsNullOrEmpty(ProjectItem.DisplayUrl))
                    return new(GlobalValues.ErrorValuesEnum.UrlDefinedWhenEmpty);
                if (string.IsNullOrEmpty(CurrentProject.Url))
                    return new(GlobalValues.ErrorValuesEnum.EmptyUrl);
                break;
        }

        // must specify http method
        if (string.IsNullOrEmpty(ProjectItem.Method))
        {
            return new(GlobalValues.ErrorValuesEnum.RequiredField, FormStrings.projectItemMethod);
        }

        // if body is specified, then it must have content type
        if (ProjectItem.BodySource is not null)
        {
            // Content type that is only whitespace counts as missing.
            if (string.IsNullOrEmpty(ProjectItem.ContentType.Trim()))
                return new(GlobalValues.ErrorValuesEnum.RequiredField, FormStrings.projectItemContentType);

            // RequestBody here is the stored text that HandleDynamicData has just refreshed on
            // save.
            if (ProjectItem.BodySource == 1 && string.IsNullOrEmpty(ProjectItem.RequestBody.Trim()))
                return new(GlobalValues.ErrorValuesEnum.EmptyBodyStaticSource);
        }

        // execution count
        var executionCount = DetermineExecutionCount(ProjectItem);
        // -1 is the sentinel for an invalid or overflowing count from CalculateExecutionCount.
        if (executionCount == -1)
            return new(GlobalValues.ErrorValuesEnum.InvalidProjectItemExecutionCount);
        ProjectItem.ExecutionCount = executionCount;

        // validation rule
        if (isSave && ProjectItem.ValidationRuleArray is not null)
        {
            // This runs only on save and only when a rule array exists. The array's indexes are
            // checked first, and then the array is turned into the expression string stored in
            // ValidationRule.
            var validationRuleManager = new ValidationRuleManager { ValidationArray = ProjectItem.ValidationRuleArray };

            // does validation rule contain valid indexes
            var validationRuleError = validationRuleManager.ValidateValidationRule();
            if (validationRuleError is not null)
            {
                return validationRuleError;
            }

            // convert validation array to string and set
            validationRuleManager.ConvertValidationArrayToExpression();
            ProjectItem.ValidationRule = validationRuleManager.ValidationString;
        }

        return null;
    }

    /// <summary>
    /// The count comes from the manager's ProjectItem. A manual count is kept as stored; otherwise
    /// the count is computed from the item's dynamic text.
    /// </summary>
    public int DetermineExecutionCount(ProjectItem projectItem)
    {
        return !ProjectItem.ManualExecutionCount ? CalculateExecutionCount() : ProjectItem.ExecutionCount;
    }

    /// <summary>
    /// Each stored field (URL, body and headers) is counted separately, and the three counts are
    /// multiplied together. For example, URL 3, body 2 and headers 1 give 6. Only DynamicParameters
    /// is assigned here, so these are counts over parameters in the id-form text.
    /// </summary>
    public int CalculateExecutionCount()
    {
        _dynamicDataManager.DynamicParameters = CurrentProject.DynamicParameters;
        _dynamicDataManager.InputPropertyValue = ProjectItem.Url;
        var urlCount = _dynamicDataManager.CalculateExecutionCount();
        _dynamicDataManager.InputPropertyValue = ProjectItem.RequestBody;
        var requestBodyCount = _dynamicDataManager.CalculateExecutionCount();
        _dynamicDataManager.InputPropertyValue = ProjectItem.AdditionalHeaders;
        var additionalHeadersCount = _dynamicDataManager.CalculateExecutionCount();
        if (urlCount == -1 || requestBodyCount == -1 || additionalHeadersCount == -1)
            return -1;
        try
        {
            // checked turns an int overflow of the product into an OverflowException. That
            // exception is caught and reported as -1, the same value as an invalid field.
            return checked(urlCount * requestBodyCount * additionalHeadersCount);
        }
        catch (OverflowException)
        {
            return -1;
        }
    }

    /// <summary>
    /// When the project's parameters or chainings have changed, the display text is rebuilt from
    /// the stored ids so that renamed names appear. The display text is then converted back to ids
    /// so the stored text matches. A stored field that is empty leaves its display text untouched.
    /// </summary>
    public void UpdateDynamicDataChanges(bool changed, bool recalculateCount)
    {
        // update values if lists changed and update execution count
        if (changed)
        {
            // prepare engine
            _dynamicDataManager.DynamicParameters = CurrentProject.DynamicParameters;
            _dynamicDataManager.Chainings = CurrentProject.Chainings;
            // Both lists are assigned just above, so the union covers parameters and chainings.
            _dynamicDataManager.CreateDynamicDataUnion(true, true);

            // disconnect names
            if (!string.IsNullOrEmpty(ProjectItem.Url))
            {
                _dynamicDataManager.InputPropertyValue = ProjectItem.Url;
                _dynamicDataManager.ReplaceIdsWithNames();
                ProjectItem.DisplayUrl = _dynamicDataManager.OutputPropertyValue;
            }

            if (!string.IsNullOrEmpty(ProjectItem.RequestBody))
            {
                _dynamicDataManager.InputPropertyValue = ProjectItem.RequestBody;
                _dynamicDataManager.ReplaceIdsWithNames();
                ProjectItem.DisplayRequestBody = _dynamicDataManager.OutputPropertyValue;
            }

            if (!string.IsNullOrEmpty(ProjectItem.AdditionalHeaders))
            {
                _dynamicDataManager.InputPropertyValue = ProjectItem.AdditionalHeaders;
                _dynamicDataManager.ReplaceIdsWithNames();
                ProjectItem.DisplayAdditionalHeaders = _dynamicDataManager.OutputPropertyValue;
            }

            // connect names on a copy and force calculation of execution count
            ConnectDynamicData();

            // The count is forced here because ConnectDynamicData may have changed the stored text
            // it is computed from.
            recalculateCount = true;
        }

        // from above, execution count would always be updated, or execute when other flag is set by validate
        if (recalculateCount)
        {
            ProjectItem.ExecutionCount = DetermineExecutionCount(ProjectItem);
        }
    }

    /// <summary>
    /// Display text is converted to stored id text using the union the caller has already prepared.
    /// An empty display field leaves its stored field unchanged, whereas HandleDynamicData on save
    /// would clear it.
    /// </summary>
    private void ConnectDynamicData()
    {
        if (!string.IsNullOrEmpty(ProjectItem.DisplayUrl))
        {
            _dynamicDataManager.InputPropertyValue = ProjectItem.DisplayUrl;
            _dynamicDataManager.ReplaceNamesWithIds();
            ProjectItem.Url = _dynamicDataManager.OutputPropertyValue;
        }

        if (!string.IsNullOrEmpty(ProjectItem.DisplayRequestBody))
        {
            _dynamicDataManager.InputPropertyValue = ProjectItem.DisplayRequestBody;
            _dynamicDataManager.ReplaceNamesWithIds();
            ProjectItem.RequestBody = _dynamicDataManager.OutputPropertyValue;
        }

        if (!string.IsNullOrEmpty(ProjectItem.DisplayAdditionalHeaders))
        {
            _dynamicDataManager.InputPropertyValue = ProjectItem.DisplayAdditionalHeaders;
            _dynamicDataManager.ReplaceNamesWithIds();
            ProjectItem.AdditionalHeaders = _dynamicDataManager.OutputPropertyValue;
        }
    }

    /// <summary>
    /// Header ids that no longer exist among the project headers are dropped, matching ids with
    /// OrdinalIgnoreCase. A null ItemHeaders list is skipped.
    /// </summary>
    public void UpdateHeadersChanges()
    {
        ProjectItem.ItemHeaders?.RemoveAll(ih => !CurrentProject.Headers.Select(ph => ph.Id).Contains(ih, StringComparer.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Only DynamicParameters is reassigned before the union is built with the second flag false.
    /// Chainings keeps whatever a previous call assigned. The display text is then reconnected and
    /// the count recomputed.
    /// </summary>
    public void VerifyItemExecutionCount()
    {
        _dynamicDataManager.DynamicParameters = CurrentProject.DynamicParameters;
        _dynamicDataManager.CreateDynamicDataUnion(true, false);
        ConnectDynamicData();
        ProjectItem.ExecutionCount = DetermineExecutionCount(ProjectItem);
    }

    /// <summary>
    /// This uses the same rule as the duplicate-name check in Validate: the item itself is excluded
    /// by id, and names are compared ignoring case.
    /// </summary>
    public bool IsNameAlreadyInUse(string name)
    {
        return CurrentProject.ProjectItems.Where(x => string.Compare(x.Id, ProjectItem.Id, StringComparison.OrdinalIgnoreCase) != 0)
            .Select(x => x.Name).Contains(name, StringComparer.CurrentCultureIgnoreCase);
    }

    public void InitializeDynamicDataManager()
    {
        _dynamicDataManager.DynamicParameters = CurrentProject.DynamicParameters;
        _dynamicDataManager.Chainings = CurrentProject.Chainings;
        _dynamicDataManager.CreateDynamicDataUnion(true, true);
    }

    /// <summary>
    /// Each field is converted in the direction chosen by isSave. On save, an empty display field
    /// clears the stored field. When not saving, an empty stored field leaves the display field as
    /// it was.
    /// </summary>
    public void HandleDynamicData(bool isSave)
    {
        var propertyValue = isSave ? ProjectItem.DisplayUrl : ProjectItem.Url;
        if (!string.IsNullOrEmpty(propertyValue))
        {
            _dynamicDataManager.InputPropertyValue = propertyValue;
            _dynamicDataManager.DetermineCorrespondingPropertyValue(isSave);
            if (isSave) ProjectItem.Url = _dynamicDataManager.OutputPropertyValue;
            else ProjectItem.DisplayUrl = _dynamicDataManager.OutputPropertyValue;
        }
        else if (isSave)
        {
            ProjectItem.Url = string.Empty;
        }

        propertyValue = isSave ? ProjectItem.DisplayRequestBody : ProjectItem.RequestBody;
        if (!string.IsNullOrEmpty(propertyValue))
        {
            _dynamicDataManager.InputPropertyValue = propertyValue;
            _dynamicDataManager.DetermineCorrespondingPropertyValue(isSave);
            if (isSave) ProjectItem.RequestBody = _dynamicDataManager.OutputPropertyValue;
            else ProjectItem.DisplayRequestBody = _dynamicDataManager.OutputPropertyValue;
        }
        else if (isSave)
        {
            ProjectItem.RequestBody = string.Empty;
        }

        propertyValue = isSave ? ProjectItem.DisplayAdditionalHeaders : ProjectItem.AdditionalHeaders;
        if (!string.IsNullOrEmpty(propertyValue))
        {
            _dynamicDataManager.InputPropertyValue = propertyValue;
            _dynamicDataManager.DetermineCorrespondingPropertyValue(isSave);
            if (isSave) ProjectItem.AdditionalHeaders = _dynamicDataManager.OutputPropertyValue;
            else ProjectItem.DisplayAdditionalHeaders = _dynamicDataManager.OutputPropertyValue;
        }
        else if (isSave)
        {
            ProjectItem.AdditionalHeaders = string.Empty;
        }
    }

    /// <summary>
    /// Pre-actions are searched before post-actions, with ids matched ignoring case. An id present
    /// in both lists resolves to the pre-action, and an id found in neither returns null.
    /// </summary>
    public PrePostAction? GetPrePostAction(string id)
    {
        var action = ProjectItem.PreActions.FirstOrDefault(x => id.Equals(x.Id, StringComparison.OrdinalIgnoreCase));
        action ??= ProjectItem.PostActions.FirstOrDefault(x => id.Equals(x.Id, StringComparison.OrdinalIgnoreCase));
        return action;
    }

    /// <summary>
    /// An action type outside the two handled cases returns an empty string.
    /// </summary>
    public string GetNewActionDefaultName(string defaultName, GlobalValues.ExecutionActionTypeEnum actionType)
    {
        var newDefaultName = string.Empty;
        switch (actionType)
        {
            case GlobalValues.ExecutionActionTypeEnum.PreAction:
                newDefaultName = OtherUtils.GetNewDefaultValue(defaultName, ProjectItem.PreActions.Select(x => x.Name).ToList());
                break;
            case GlobalValues.ExecutionActionTypeEnum.PostAction:
                newDefaultName = OtherUtils.GetNewDefaultValue(defaultName, ProjectItem.PostActions.Select(x => x.Name).ToList());
                break;
        }

        return newDefaultName;
    }

    public void AddPrePostAction(string id, string name, GlobalValues.ExecutionActionTypeEnum actionType)
    {
        // A new action starts with the Always condition; its path, arguments and working directory
        // are left unset.
        var newAction = new PrePostAction { Id = id, Name = name, ActionCondition = (byte)GlobalValues.ActionConditionEnum.Always };

        // always empty, so no need to validate or worry about previous value
        if (actionType == GlobalValues.ExecutionActionTypeEnum.PreAction) ProjectItem.PreActions.Add(newAction);
        else ProjectItem.PostActions.Add(newAction);
    }

    /// <summary>
    /// The lookup searches both lists, but removal happens only from the list named by actionType.
    /// If the action lives in the other list, Remove finds nothing and no list changes.
    /// </summary>
    public void DeletePrePostAction(string id, GlobalValues.ExecutionActionTypeEnum actionType)
    {
        var action = GetPrePostAction(id);
        if (action is null)
            return;

        if (actionType == GlobalValues.ExecutionActionTypeEnum.PreAction) ProjectItem.PreActions.Remove(action);
        else ProjectItem.PostActions.Remove(action);
    }

    /// <summary>
    /// Renaming does no uniqueness check; IsPrePostActionNameAlreadyInUse is the separate check for
    /// that.
    /// </summary>
    public void RenamePrePostAction(string id, string name)
    {
        var preAction = GetPrePostAction(id);
        if (preAction is null)
            return;

        preAction.Name = name;
    }

    /// <summary>
    /// The action with the given id is excluded so that it does not clash with its own current
    /// name. Names are compared ignoring case.
    /// </summary>
    public bool IsPrePostActionNameAlreadyInUse(string id, string name, GlobalValues.ExecutionActionTypeEnum actionType)
    {
        var names = (actionType == GlobalValues.ExecutionActionTypeEnum.PreAction ? ProjectItem.PreActions : ProjectItem.PostActions).Where(x => !id.Equals(x.Id, StringComparison.OrdinalIgnoreCase)).Select(x => x.Name);
        return names is not null && names.Contains(name, StringComparer.CurrentCultureIgnoreCase);
    }

    /// <summary>
    /// The copy gets a new id and a name made unique within the list named by actionType, and it is
    /// appended to that list. The new id and name are returned, or (null, null) when the source id
    /// is unknown.
    /// </summary>
    public (string? Id, string? Name) ClonePrePostAction(string id, GlobalValues.ExecutionActionTypeEnum actionType)
    {
        var action = GetPrePostAction(id);
        if (action is null)
            return (null, null);

        var clone = (PrePostAction)action.Clone();
        clone.Id = GetNewItemId();

        var existingNames = actionType == GlobalValues.ExecutionActionTypeEnum.PreAction ? ProjectItem.PreActions.Select(x => x.Name).ToList() : ProjectItem.PostActions.Select(x => x.Name).ToList();
        clone.Name = OtherUtils.CreateCloneName(clone.Name, existingNames);

        if (actionType == GlobalValues.ExecutionActionTypeEnum.PreAction) ProjectItem.PreActions.Add(clone);
        else ProjectItem.PostActions.Add(clone);

        return (clone.Id, clone.Name);
    }

    /// <summary>
    /// currentIndex must be the action's actual position in the chosen list, and newIndex applies
    /// after the removal. For example, in [A, B, C], moving index 0 to 2 gives [B, C, A]. An
    /// out-of-range index throws ArgumentOutOfRangeException.
    /// </summary>
    public void ReorderPrePostAction(string id, int currentIndex, int newIndex, GlobalValues.ExecutionActionTypeEnum actionType)
    {
        var action = GetPrePostAction(id);
        if (action is null) return;
        var actions = actionType == GlobalValues.ExecutionActionTypeEnum.PreAction ? ProjectItem.PreActions : ProjectItem.PostActions;
        actions.RemoveAt(currentIndex);
        actions.Insert(newIndex, action);
    }

    /// <summary>
    /// An unknown id is ignored. Otherwise all five execution settings are overwritten together.
    /// </summary>
    public void UpdatePrePostAction(string id, string path, string arguments, string workingDirectory, byte condition, byte support)
    {
        var action = GetPrePostAction(id);
        if (action is null)
            return;
        action.ActionPath = path;
        action.ActionArguments = arguments;
        action.ActionWorkingDirectory = workingDirectory;
        action.ActionCondition = condition;
        action.ActionSupport = support;
    }
}
