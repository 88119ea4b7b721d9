/*
 * Holds one open project and carries out the engine-side edits on it. It creates and loads
 * projects, adds, clones, clears and deletes parameters, validations, chainings, certificates and
 * groups, and reorders request items by execution order. Validate is the central check, and its
 * mode decides which fields it reads. In View mode it also turns the user-entered display strings
 * into invariant stored values and compares the project with the snapshot lists of its original
 * parameters, validations, chainings, headers and certificates to set the change flags;
 * SetParameterDisplayValues and SetValidationDisplayValues do the opposite conversion for editing.
 * Saving writes to a side file and swaps it into place, and loading detects the file encoding,
 * migrates projects older than version 71 and removes repeated global URL and query string
 * entries.
 */
using System.Reflection;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;
using GlobalValues = HttpMaster.Global.GlobalValues;

namespace HttpMaster.Engine;

/// <summary>
/// Most public members read or write the project held in _project without a null check, so
/// CreateNewProject, DeserializeProject or the CurrentProject setter must run before them.
/// </summary>
public class ProjectManager: BaseManager
{
    #region Variables

    /// <summary>
    /// The project every method edits. It stays null until CreateNewProject, DeserializeProject or
    /// the CurrentProject setter assigns it.
    /// </summary>
    private Project _project;
    /// <summary>
    /// Request items that Validate and the usage search scan. They are assigned through
    /// ProjectItems separately from _project.ProjectItems, which the ordering, grouping and saving
    /// methods use instead.
    /// </summary>
    private IList<ProjectItem> _projectItems;
    /// <summary>
    /// Snapshot of the parameters taken before an edit. Only the OriginalParameters getter can fill
    /// it, because that getter hands out this same list; Validate in View mode and
    /// GetRenamedParameters join it with the live parameters by Id.
    /// </summary>
    private readonly List<OriginalParameter> _originalParameters = [];
    /// <summary>
    /// Validation snapshot joined by Id in Validate (View mode) and in GetRenamedValidations.
    /// </summary>
    private readonly List<OriginalValidation> _originalValidations = [];
    /// <summary>
    /// Chaining snapshot joined by Id in Validate (View mode) and in GetRenamedChainings.
    /// </summary>
    private readonly List<OriginalChaining> _originalChainings = [];
    /// <summary>
    /// Header snapshot whose names and values Validate compares in View mode.
    /// </summary>
    private readonly List<OriginalHeader> _originalHeaders = [];
    /// <summary>
    /// Certificate snapshot whose names and file names Validate compares in View mode.
    /// </summary>
    private readonly List<OriginalCertificate> _originalCertificates = [];
    #endregion

    #region Properties

    /// <summary>
    /// Compared with _project.UseAuthentication by AuthenticationChanged to decide whether the
    /// execution authentication data must be rebuilt.
    /// </summary>
    public bool UseAuthenticationCurrent { get; set; }
    /// <summary>
    /// Authentication settings compared with _project.AuthenticationData. This must be non-null,
    /// with a SpecifiedCredentials collection, when HandleAuthenticationChange runs, because
    /// AuthenticationChanged dereferences both without a check.
    /// </summary>
    public Authentication AuthenticationDataCurrent { get; set; }
    /// <summary>
    /// Write-only from outside. CreateNewProject copies it into both the project file encoding and
    /// the request encoding, so it must be set first, and Validate accepts only an id from
    /// GlobalValues.SupportedEncodings.
    /// </summary>
    public string DefaultEncoding { private get; set; }
    /// <summary>
    /// Write-only from outside. It is read only by CreateNewProject, which copies it into the new
    /// project.
    /// </summary>
    public bool SaveCompact { private get; set; }
    /// <summary>
    /// Write-only from outside and copied into the new project's Timeout. It must lie between 1 and
    /// 1,000,000, or Validate rejects the project.
    /// </summary>
    public int DefaultTimeout { private get; set; }

    /// <summary>
    /// Set only in View mode of Validate. It is true when a kept parameter's name differs from its
    /// snapshot, case-sensitively, or when a parameter id has no snapshot entry.
    /// </summary>
    public bool ParametersChanged { get; private set; }
    /// <summary>
    /// True when a snapshot parameter id no longer exists in the project. Set only in View mode of
    /// Validate.
    /// </summary>
    public bool ParametersDeleted { get; private set; }
    /// <summary>
    /// True when a parameter present in both the project and the snapshot has a different
    /// ValuesCount. Set only in View mode of Validate.
    /// </summary>
    public bool ParametersExecutionCountChanged { get; private set; }
    /// <summary>
    /// Covers renamed, removed and added validations. Set only in View mode of Validate.
    /// </summary>
    public bool ValidationsChanged { get; private set; }
    /// <summary>
    /// Covers renamed, removed and added chainings. Set only in View mode of Validate.
    /// </summary>
    public bool ChainingsChanged { get; private set; }
    /// <summary>
    /// Covers headers whose name or value changed, and headers removed or added. Set only in View
    /// mode of Validate.
    /// </summary>
    public bool HeadersChanged { get; private set; }
    /// <summary>
    /// Covers certificates whose name or file name changed, and certificates removed or added. Set
    /// only in View mode of Validate.
    /// </summary>
    public bool CertificatesChanged { get; private set; }

    #endregion

    #region Classes

    /// <summary>
    /// Parameter snapshot entry. Name is compared for renames, ValuesCount for execution count
    /// changes and SingleValue for dropping session parameters.
    /// </summary>
    public class OriginalParameter
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int ValuesCount { get; set; }
        public string SingleValue { get; set; }
    }

    /// <summary>
    /// Validation snapshot entry, matched to the live validation by Id and compared by Name.
    /// </summary>
    public class OriginalValidation
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Header snapshot entry. Both Name and Value are compared with the live header.
    /// </summary>
    public class OriginalHeader
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Chaining snapshot entry, matched by Id and compared by Name.
    /// </summary>
    public class OriginalChaining
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Certificate snapshot entry. Both Name and Filename are compared with the live certificate.
    /// </summary>
    public class OriginalCertificate
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Filename { get; set; }
    }

    #endregion

    #region General Methods

    /// <summary>
    /// Returns the backing list itself rather than a copy, so callers record the snapshot by adding
    /// to it.
    /// </summary>
    public List<OriginalParameter> OriginalParameters
    {
        get { return _originalParameters; }
    }

    public List<OriginalValidation> OriginalValidations
    {
        get { return _originalValidations; }
    }

    public List<OriginalChaining> OriginalChainings
    {
        get { return _originalChainings; }
    }

    public List<OriginalHeader> OriginalHeaders
    {
        get { return _originalHeaders; }
    }

    public List<OriginalCertificate> OriginalCertificates
    {
        get { return _originalCertificates; }
    }

    /// <summary>
    /// Shares the _project field with the rest of the class, so assigning here replaces the project
    /// that every method edits.
    /// </summary>
    public Project CurrentProject
    {
        get { return _project; }
        set { _project = value; }
    }

    /// <summary>
    /// Returns false on null or empty input, otherwise applies the same word-character rule that
    /// Validate uses for parameter, validation, chaining and certificate names.
    /// </summary>
    public bool IsDynamicDataNameValid(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }

        // In .NET, \w covers letters, digits and underscore, so "order_id2" passes while
        // "order-id" or "order id" fails.
        return Regex.IsMatch(name, @"^(\w+)$");
    }

    /// <summary>
    /// Only parameters, validations and chainings are searched; any other data type leaves items
    /// null, and the method returns false.
    /// </summary>
    public bool IsDynamicDataNameInUse(string name, GlobalValues.DynamicDataTypeEnum dynamicData)
    {
        var result = false;
        List<DynamicData> items = null;

        switch (dynamicData)
        {
            case GlobalValues.DynamicDataTypeEnum.Parameter:
                items = _project.DynamicParameters.Cast<DynamicData>().ToList();
                break;
            case GlobalValues.DynamicDataTypeEnum.Validation:
                items = _project.Validations.Cast<DynamicData>().ToList();
                break;
            case GlobalValues.DynamicDataTypeEnum.Chaining:
                items = _project.Chainings.Cast<DynamicData>().ToList();
                break;
        }
        
        if (items == null)
        {
            return false;
        }

        // The comparison ignores case under the current culture, so "UserId" counts as in use when
        // "userid" already exists.
        if (items.Select(x => x.Name).Contains(name, StringComparer.CurrentCultureIgnoreCase))
        {
            result = true;
        }

        return result;
    }

    public bool IsDataCertificateNameInUse(string name)
    {
        // Certificate names are compared ignoring case under the current culture, the same rule
        // Validate uses to find duplicate certificate names.
        return _project.Certificates.Select(x => x.Name).Contains(name, StringComparer.CurrentCultureIgnoreCase);
    }

    /// <summary>
    /// Holds the request items scanned by Validate, GetDynamicDataItems and the group availability
    /// lists. It can be null, which those scans treat as "no items".
    /// </summary>
    public IList<ProjectItem> ProjectItems
    {
        get { return _projectItems; }
        set { _projectItems = value; }
    }

    /// <summary>
    /// Builds a fresh project in three layers: attribute defaults, then fixed objects and generated
    /// values, then the manager's configured defaults.
    /// </summary>
    public void CreateNewProject()
    {
        _project = new Project();

        //set default values for project properties
        foreach (var property in _project.GetType().GetProperties().Where(x => Attribute.IsDefined(x, typeof(VersionAttribute), false)))
        {
            // Read-only properties carrying a VersionAttribute cannot take a default and are
            // skipped.
            if (!property.CanWrite)
            {
                continue;
            }

            // The Where filter already guarantees that the attribute is present, so First cannot
            // fail here.
            var attribute = (VersionAttribute)property.GetCustomAttributes(typeof(VersionAttribute), false).First();

            // A null default leaves the property with the value the Project constructor gave it.
            if (attribute.DefaultValue != null)
            {
                property.SetValue(_project, attribute.DefaultValue, null);
            }
        }

        // These assignments follow the reflection loop, so they win over any attribute default on
        // the same properties.
        _project.AuthenticationData = new Authentication { AuthenticationCredentials = string.Empty };
        _project.ExecutionAuthenticationData = new ExecutionAuthentication();
        _project.ExecutionOauthData = new ExecutionOauth();

        //set new guid instead of empty value of the project
        _project.Id = GetNewItemId();

        //set default protocol value
        _project.HttpProtocol = GlobalValues.HttpProtocols.First(x => x.Default).Name;

        //set additional default values
        _project.ProjectFileEncoding = DefaultEncoding;
        // Request encoding and project file encoding both start from DefaultEncoding and must be
        // supported encoding ids to pass Validate.
        _project.RequestEncoding = DefaultEncoding;
        _project.SaveCompact = SaveCompact;
        // An unset DefaultTimeout gives 0 here, which Validate rejects because it requires a
        // timeout of at least 1.
        _project.Timeout = DefaultTimeout;

        //set project properties that will indicate that this is a new project
        _project.IsNew = true;
    }

    /// <summary>
    /// Stamps the create and change data with the same ticks and sets the version to 71, the
    /// highest version Validate accepts and the one HandleProjectVersionChanges migrates to.
    /// </summary>
    public void SetCommonProperties(long currentTicks)
    {
        // 71 is the current project version; Validate rejects anything above it, and
        // HandleProjectVersionChanges upgrades anything below it.
        _project.Version = 71;
        SetCreateData(currentTicks);
        SetChangeData(currentTicks);
        _project.IsDirty = true;
        _project.IsNew = true;
    }

    /// <summary>
    /// Refreshes the stamps from the current UTC time. The create stamp is rewritten only while the
    /// project is still flagged new, and the change stamp is always rewritten.
    /// </summary>
    public void UpdateAfterSave()
    {
        if (_project.IsNew)
        {
            SetCreateData(DateTime.UtcNow.Ticks);
        }

        SetChangeData(DateTime.UtcNow.Ticks);
        _project.IsDirty = true;
    }

    /// <summary>
    /// Writes creation ticks, user and machine, taken from OtherUtils at the moment of the call.
    /// </summary>
    private void SetCreateData(long currentTicks)
    {
        _project.CreateDate = currentTicks;
        _project.CreateUser = OtherUtils.GetCurrentUser();
        _project.CreateMachine = OtherUtils.GetMachineName();
    }

    /// <summary>
    /// Writes change ticks, user and machine. SetProjectAsDirty does the same with the current time
    /// and also sets the dirty flag.
    /// </summary>
    private void SetChangeData(long currentTicks)
    {
        _project.ChangeDate = currentTicks;
        _project.ChangeUser = OtherUtils.GetCurrentUser();
        _project.ChangeMachine = OtherUtils.GetMachineName();
    }

    /// <summary>
    /// Rebuilds the execution authentication data from the project settings only when
    /// AuthenticationChanged finds a difference, so an unchanged setup keeps its existing execution
    /// data.
    /// </summary>
    public void HandleAuthenticationChange()
    {
        if (AuthenticationChanged())
        {
            _project.ExecutionAuthenticationData = DataProcedures.CreateExecutionAuthenticationFromProjectData(_project);
        }
    }

    /// <summary>
    /// Checks run from the cheapest to the most detailed, and the first difference found returns
    /// true.
    /// </summary>
    private bool AuthenticationChanged()
    {
        if (UseAuthenticationCurrent != _project.UseAuthentication)
        {
            return true;
        }

        // The credential type name is compared ordinally and ignoring case, so "NTLM" and "ntlm"
        // count as equal.
        if (string.Compare(AuthenticationDataCurrent.AuthenticationCredentials, _project.AuthenticationData.AuthenticationCredentials, StringComparison.OrdinalIgnoreCase) != 0)
        {
            return true;
        }

        // A change from no specified credentials to some, or the reverse, counts as a change
        // before any field comparison.
        if (AuthenticationDataCurrent.SpecifiedCredentials.Any() != _project.AuthenticationData.SpecifiedCredentials.Any())
        {
            return true;
        }

        // Both sides have entries at this point, because the previous check made their Any results
        // equal, so First is safe; only the first entry on each side is compared.
        if (_project.AuthenticationData.SpecifiedCredentials.Any())
        {
            var current = AuthenticationDataCurrent.SpecifiedCredentials.First();
            var other = _project.AuthenticationData.SpecifiedCredentials.First();

            // Username, password and domain are compared case-sensitively under the current
            // culture, so a change in letter case counts as a change.
            if (string.Compare(current.Username, other.Username, StringComparison.CurrentCulture) != 0 || string.Compare(current.Password, other.Password, StringComparison.CurrentCulture) != 0 || string.Compare(current.Domain, other.Domain, StringComparison.CurrentCulture) != 0)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Unlike HandleAuthenticationChange, this always rebuilds the execution OAuth data, with no
    /// change detection.
    /// </summary>
    public void HandleOAuthChange()
    {
        _project.ExecutionOauthData = DataProcedures.CreateExecutionOauthFromProjectData(_project);
    }

    /// <summary>
    /// Asks OtherUtils for a default name not yet taken among the existing names of the chosen data
    /// type. An unlisted type returns an empty string.
    /// </summary>
    public string GetNewDynamicDataDefaultName(string defaultName, GlobalValues.DynamicDataTypeEnum dynamicDataType)
    {
        var newName = string.Empty;

        switch (dynamicDataType)
        {
            case GlobalValues.DynamicDataTypeEnum.Parameter:
                newName = OtherUtils.GetNewDefaultValue(defaultName, _project.DynamicParameters.Select(x => x.Name).ToList());
                break;
            case GlobalValues.DynamicDataTypeEnum.Validation:
                newName = OtherUtils.GetNewDefaultValue(defaultName, _project.Validations.Select(x => x.Name).ToList());
                break;
            case GlobalValues.DynamicDataTypeEnum.Chaining:
                newName = OtherUtils.GetNewDefaultValue(defaultName, _project.Chainings.Select(x => x.Name).ToList());
                break;
            case GlobalValues.DynamicDataTypeEnum.ExecutionGroup:
                newName = OtherUtils.GetNewDefaultValue(defaultName, _project.ExecutionGroups.Select(x => x.Name).ToList());
                break;
            case GlobalValues.DynamicDataTypeEnum.DisplayGroup:
                newName = OtherUtils.GetNewDefaultValue(defaultName, _project.DisplayGroups.Select(x => x.Name).ToList());
                break;
            case GlobalValues.DynamicDataTypeEnum.Certificate:
                newName = OtherUtils.GetNewDefaultValue(defaultName, _project.Certificates.Select(x => x.Name).ToList());
                break;
        }

        return newName;
    }

    /// <summary>
    /// Adds a text parameter with the default generation type and sequential list behaviour. The
    /// caller supplies the id and name, and nothing here checks their uniqueness; Validate reports
    /// duplicate names later.
    /// </summary>
    public void AddDefaultParameter(string id, string name, string value = "some_value")
    {
        var param = new DynamicParameter
        {
            Id = id,
            Name = name,
            DataType = "text",
            GenerationType = GlobalValues.ParameterGenerationTypes.Where(x => x.IsDefault).Select(x => x.Id).First(),
            DateFormat = string.Empty,
            SingleValue = value,
            ListBehavior = (int)GlobalValues.ParameterListBehaviors.Sequential
        };

        // The parameter is appended without a name check, so a repeated name surfaces only when
        // Validate runs.
        _project.DynamicParameters.Add(param);
    }

    /// <summary>
    /// Adds a validation of the default type with empty text. The id and name are not checked for
    /// uniqueness here.
    /// </summary>
    public void AddDefaultValidation(string id, string name)
    {
        var validation = new Validation
        {
            Id = id,
            Name = name,
            Type = GlobalValues.ValidationTypes.Where(x => x.IsDefault).Select(x => x.Id).First(),
            TextValue = string.Empty
        };

        _project.Validations.Add(validation);
    }

    /// <summary>
    /// Adds a chaining of the default type with the default execution behaviour and empty item
    /// name, regex and default value.
    /// </summary>
    public void AddDefaultChaining(string id, string name)
    {
        var chaining = new Chaining
        {
            Id = id,
            Name = name,
            Type = GlobalValues.ChainingTypes.Where(x => x.IsDefault).Select(x => x.Id).First(),
            ItemName = string.Empty,
            Regex = string.Empty,
            ExecutionBehavior = (int)GlobalValues.ChainingExecutionBehavior.Default,
            DefaultValue = string.Empty
        };

        _project.Chainings.Add(chaining);
    }

    /// <summary>
    /// Adds an execution group with an empty item list, so later membership calls can add to it
    /// without a null check.
    /// </summary>
    public void AddDefaultExecutionGroup(string id, string name)
    {
        var group = new ExecutionGroup
        {
            Id = id,
            Name = name,
            ExecutionItems = []
        };

        _project.ExecutionGroups.Add(group);
    }

    /// <summary>
    /// Adds a display group with an empty request id list. Items join it through
    /// AddItemsToDisplayGroup.
    /// </summary>
    public void AddDefaultDisplayGroup(string id, string name)
    {
        var group = new DisplayGroup
        {
            Id = id,
            Name = name,
            RequestItems = []
        };

        _project.DisplayGroups.Add(group);
    }

    /// <summary>
    /// Adds a certificate with an empty password and no file name. Validate rejects it until a file
    /// name is set.
    /// </summary>
    public void AddDefaultCertificate(string id, string name)
    {
        var certificate = new Certificate
        {
            Id = id,
            Name = name,
            Password = string.Empty
        };

        _project.Certificates.Add(certificate);
    }

    /// <summary>
    /// Adds a list-generated text parameter that keeps the given list instance as its ListValues.
    /// Validate requires the list to hold at least one value and no more than 1,000,000.
    /// </summary>
    public void AddListParameter(string id, string name, List<string> values)
    {
        var param = new DynamicParameter
        {
            Id = id,
            Name = name,
            DataType = "text",
            GenerationType = "list",
            ListValues = values,
            ListBehavior = (int)GlobalValues.ParameterListBehaviors.Sequential
        };

        _project.DynamicParameters.Add(param);
    }

    /// <summary>
    /// Matches the id ordinally, ignoring case. First throws InvalidOperationException when no
    /// parameter has the id, so callers must pass an existing one.
    /// </summary>
    public void DeleteParameter(string id)
    {
        _project.DynamicParameters.Remove(_project.DynamicParameters.First(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0));
    }

    /// <summary>
    /// Same rule as DeleteParameter: an unknown id throws instead of being ignored.
    /// </summary>
    public void DeleteValidation(string id)
    {
        _project.Validations.Remove(_project.Validations.First(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0));
    }

    /// <summary>
    /// Same rule as DeleteParameter: an unknown id throws instead of being ignored.
    /// </summary>
    public void DeleteChaining(string id)
    {
        _project.Chainings.Remove(_project.Chainings.First(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0));
    }

    /// <summary>
    /// Same rule as DeleteParameter: an unknown id throws instead of being ignored.
    /// </summary>
    public void DeleteCertificate(string id)
    {
        _project.Certificates.Remove(_project.Certificates.First(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0));
    }

    /// <summary>
    /// Unlike the Delete methods above, an unknown group id is ignored silently.
    /// </summary>
    public void RenameExecutionGroup(string id, string newName)
    {
        var group = _project.ExecutionGroups.FirstOrDefault(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0);

        if (group == null)
        {
            return;
        }

        group.Name = newName;
    }

    /// <summary>
    /// An unknown id is ignored. The new name is stored as given, without trimming or a duplicate
    /// check; GetFirstDuplicateDisplayGroupName finds repeated names later.
    /// </summary>
    public void RenameDisplayGroup(string id, string newName)
    {
        var group = _project.DisplayGroups.FirstOrDefault(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0);

        if (group == null)
        {
            return;
        }

        group.Name = newName;
    }

    /// <summary>
    /// Removes the group if it exists and does nothing otherwise. Items that were in the group
    /// remain in the project.
    /// </summary>
    public void DeleteExecutionGroup(string id)
    {
        var group = _project.ExecutionGroups.FirstOrDefault(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0);

        if (group == null)
        {
            return;
        }

        _project.ExecutionGroups.Remove(group);
    }

    /// <summary>
    /// Removes the group if it exists and does nothing otherwise. Its request items then count as
    /// ungrouped in GetDisplayGroupItems.
    /// </summary>
    public void DeleteDisplayGroup(string id)
    {
        var group = _project.DisplayGroups.FirstOrDefault(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0);

        if (group == null)
        {
            return;
        }

        _project.DisplayGroups.Remove(group);
    }

    /// <summary>
    /// Resets every generation setting of the parameter, including its list values. An unknown id
    /// throws through First.
    /// </summary>
    public void ClearParameter(string id)
    {
        var param = _project.DynamicParameters.First(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0);
        ClearParameterValues(param, true);
    }

    /// <summary>
    /// Blanks all generation fields. With clearListValues false the list values and list behaviour
    /// survive, which Validate relies on when it converts a number or date list into a text list.
    /// </summary>
    private static void ClearParameterValues(DynamicParameter parameter, bool clearListValues)
    {
        parameter.IncrementDisplay = string.Empty;
        parameter.MinimumValueDisplay = string.Empty;
        parameter.MaximumValueDisplay = string.Empty;
        parameter.DateFormat = string.Empty;
        parameter.DateIncrementType = string.Empty;
        parameter.NumberType = string.Empty;
        parameter.MinimumValue = string.Empty;
        parameter.MaximumValue = string.Empty;
        parameter.Increment = string.Empty;
        parameter.DecimalSymbol = string.Empty;
        parameter.DigitGroupingSymbol = string.Empty;
        parameter.Filename = string.Empty;
        parameter.FileEncoding = string.Empty;
        parameter.Regex = string.Empty;
        parameter.JsonPathExpression = string.Empty;
        parameter.XpathExpression = string.Empty;
        parameter.NsPrefix = string.Empty;
        parameter.NsUri = string.Empty;
        parameter.MatchCase = false;
        parameter.SingleValue = string.Empty;
        parameter.GuidFormat = string.Empty;

        if (!clearListValues)
        {
            return;
        }

        // ListValues must not be null here, because Clear is called on it directly.
        parameter.ListValues.Clear();
        parameter.ListBehavior = (int)GlobalValues.ParameterListBehaviors.Sequential;
    }

    /// <summary>
    /// Resets the validation's criteria and sets Form to the "All" value. Its id, name and type
    /// stay unchanged, and an unknown id throws through First.
    /// </summary>
    public void ClearValidation(string id)
    {
        var validation = _project.Validations.First(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0);
        validation.TextValue = string.Empty;
        validation.MatchCase = false;
        validation.MultiValue = false;
        validation.ValidateAsRegex = false;
        validation.HttpErrorCodes.Clear();
        validation.HttpErrorCodesDisplay = string.Empty;
        validation.MinimumSize = string.Empty;
        validation.MaximumSize = string.Empty;
        validation.MinimumSizeDisplay = string.Empty;
        validation.MaximumSizeDisplay = string.Empty;
        validation.ListItemName = string.Empty;
        validation.NsPrefix = string.Empty;
        validation.NsUri = string.Empty;
        validation.Form = (int)GlobalValues.ValidationForm.All;
    }

    /// <summary>
    /// Resets the chaining's extraction settings while keeping its id, name and type. An unknown id
    /// throws through First.
    /// </summary>
    public void ClearChaining(string id)
    {
        var chaining = _project.Chainings.First(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0);
        chaining.ItemName = string.Empty;
        chaining.Regex = string.Empty;
        chaining.MatchCase = false;
        chaining.IsGlobal = false;
        chaining.ExecutionBehavior = (int)GlobalValues.ChainingExecutionBehavior.Default;
        chaining.DefaultValue = string.Empty;
        chaining.Function = string.Empty;
        chaining.NsPrefix = string.Empty;
        chaining.NsUri = string.Empty;
    }

    /// <summary>
    /// Returns the name of the first request item that references the data, or an empty string when
    /// none does, stopping the scan at the first match.
    /// </summary>
    public string IsDynamicDataStillUsed(GlobalValues.DynamicDataTypeEnum dynamicDataType, string id)
    {
        var usageItems = GetDynamicDataItems(dynamicDataType, id, true);
        return usageItems.Count != 0 ? usageItems.First().Name : string.Empty;
    }

    /// <summary>
    /// Returns every request item that references the data, in the order of _projectItems.
    /// </summary>
    public List<ProjectItem> GetDynamicDataUsage(GlobalValues.DynamicDataTypeEnum dynamicDataType, string dynamicDataId)
    {
        return GetDynamicDataItems(dynamicDataType, dynamicDataId, false);
    }

    /// <summary>
    /// Scans the URL, body, additional headers and validation rule of each request item for a
    /// reference to the data id. With firstOnly set, it returns as soon as one item matches.
    /// </summary>
    private List<ProjectItem> GetDynamicDataItems(GlobalValues.DynamicDataTypeEnum dynamicDataType, string dynamicDataId, bool firstOnly)
    {
        var usageItems = new List<ProjectItem>();

        // A null or empty item list gives an empty result without scanning.
        if (_projectItems != null && _projectItems.Any())
        {
            // Validations are matched by their bare id. Parameters and chainings are referenced
            // with braces, so an id "p1" is searched as "{p1}".
            if (dynamicDataType != GlobalValues.DynamicDataTypeEnum.Validation)
            {
                dynamicDataId = $@"{{{dynamicDataId}}}";
            }

            foreach (var requestItem in _projectItems)
            {
                // Items whose four text fields are all empty are skipped before any matching.
                if (!string.IsNullOrEmpty(requestItem.Url) || !string.IsNullOrEmpty(requestItem.RequestBody) || !string.IsNullOrEmpty(requestItem.AdditionalHeaders) || !string.IsNullOrEmpty(requestItem.ValidationRule))
                {
                    // The id text is used as a regular expression and matched ignoring case. The
                    // item counts as using the data if any of the four fields matches.
                    if (!Regex.IsMatch(requestItem.Url, dynamicDataId, RegexOptions.IgnoreCase) && 
                        !Regex.IsMatch(requestItem.RequestBody, dynamicDataId, RegexOptions.IgnoreCase) && 
                        !Regex.IsMatch(requestItem.AdditionalHeaders, dynamicDataId, RegexOptions.IgnoreCase) && 
                        !Regex.IsMatch(requestItem.ValidationRule ?? string.Empty, dynamicDataId, RegexOptions.IgnoreCase))
                    {
                        continue;
                    }

                    usageItems.Add(requestItem);

                    if (firstOnly)
                    {
                        return usageItems;
                    }
                }
            }
        }

        return usageItems;
    }

    /// <summary>
    /// Returns the first problem found, or null when the project passes. View mode parses the
    /// user-facing display values and writes invariant copies back into the stored fields;
    /// Execution mode parses the stored invariant values and normalizes obsolete formats for
    /// running; Full mode (a file being opened) parses the stored values too.
    /// </summary>
    public ErrorData Validate(GlobalValues.ProjectValidationEnum validationOption)
    {
        // The localized captions are read once up front and passed into the ErrorData results, so
        // each error names the field that failed.
        var projectNameCaption = FormStrings.projectName;
        var projectUrlCaption = FormStrings.projectUrl;
        var projectProtocolCaption = FormStrings.projectProtocol;
        var projectFirstExecutionDelayCaption = FormStrings.projectFirstExecutionDelay;
        var projectExecutionDelayCaption = FormStrings.projectExecutionDelay;
        var projectEncodingCaption = FormStrings.projectEncoding;
        var parameterStartValueCaption = FormStrings.parameterStartValue;
        var parameterEndValueCaption = FormStrings.parameterEndValue;
        var parameterIncrementValueCaption = FormStrings.parameterIncrementValue;
        var parameterIncrementUnitValueCaption = FormStrings.parameterIncrementUnitValue;
        var parameterMinimumValueCaption = FormStrings.parameterMinimumValue;
        var parameterMaximumValueCaption = FormStrings.parameterMaximumValue;
        var requestEncodingCaption = FormStrings.requestEncoding;
        var projectRequestTimeoutCaption = FormStrings.projectRequestTimeout;

        //validate project properties
        if (!OtherUtils.CheckValidGuid(_project.Id))
        {
            // The project id must parse as a valid GUID; the check runs first, before any other
            // property.
            return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidProjectProperty, null);
        }

        // Files newer than version 71 are refused outright, rather than partly checked.
        if (_project.Version > 71)
        {
            return new ErrorData(GlobalValues.ErrorValuesEnum.ProjectVersionNotSupported, null);
        }

        // Negative tick counts cannot be valid dates, so they are refused as invalid project
        // properties.
        if (_project.CreateDate < 0)
        {
            return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidProjectProperty, null);
        }

        if (_project.ChangeDate < 0)
        {
            return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidProjectProperty, null);
        }

        // An empty project name fails before the URL checks.
        if (string.IsNullOrEmpty(_project.Name))
        {
            return new ErrorData(GlobalValues.ErrorValuesEnum.EmptyPropertyValue, projectNameCaption);
        }

        if (!string.IsNullOrEmpty(_project.Url))
        {
            // The scheme is prepended before validation, and the result is written back below, so
            // a valid project URL can change value as a side effect of Validate.
            var url = UrlUtils.PrependUrlScheme(_project.Url);

            if (!UrlUtils.IsValidUrl(url))
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidPropertyValue, projectUrlCaption);
            }

            // The project URL must not carry a query string; a separate QueryString property holds
            // the global query.
            if (UrlUtils.UrlContainsQueryString(url))
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.ProjectUrlContainsQueryString, projectUrlCaption);
            }

            // Stores the normalized URL, so a later save writes the prepended scheme.
            _project.Url = url;
        }

        //validate project url if not set and there are a request with relative global url
        if (string.IsNullOrEmpty(_project.Url) && _projectItems != null && _projectItems.Any(x => string.Compare(x.UrlOption, "relative", StringComparison.Ordinal) == 0))
        {
            // A relative request needs a project URL to resolve against; the error names the first
            // such request.
            return new ErrorData(GlobalValues.ErrorValuesEnum.ProjectUrlNotSetRelativeOption, _projectItems.First(x => string.Compare(x.UrlOption, "relative", StringComparison.Ordinal) == 0).Name);
        }

        //validate global query string
        if (!string.IsNullOrEmpty(_project.QueryString) && _project.QueryString.StartsWith("?", StringComparison.Ordinal))
        {
            // The global query string is stored without its leading separator; the error argument
            // reports which character was found.
            return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidProjectQueryStringStart, "?");
        }

        if (!string.IsNullOrEmpty(_project.QueryString) && _project.QueryString.StartsWith("&", StringComparison.Ordinal))
        {
            return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidProjectQueryStringStart, "&");
        }

        //validate project query string if not set and there are a request with global query string
        if (string.IsNullOrEmpty(_project.QueryString) && _projectItems != null && _projectItems.Any(x => x.AppendGlobalQueryString))
        {
            // A request that appends the global query string needs one to exist; the error names
            // the first such request.
            return new ErrorData(GlobalValues.ErrorValuesEnum.ProjectQueryStringNotSetConfiguredOption, _projectItems.First(x => x.AppendGlobalQueryString).Name);
        }

        // The protocol name must match a known HTTP protocol name exactly, with ordinal case.
        if (!GlobalValues.HttpProtocols.Exists(x => string.Compare(x.Name, _project.HttpProtocol, StringComparison.Ordinal) == 0))
        {
            return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidPropertyValue, projectProtocolCaption);
        }

        // The timeout must lie from 1 to 1,000,000 inclusive, while the two delays below also
        // accept 0.
        if (_project.Timeout is < 1 or > 1000000)
        {
            return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidPropertyValue, projectRequestTimeoutCaption);
        }

        if (_project.ExecutionDelay < 0 || _project.ExecutionDelay > 1000000)
        {
            return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidPropertyValue, projectExecutionDelayCaption);
        }

        if (_project.FirstExecutionDelay < 0 || _project.FirstExecutionDelay > 1000000)
        {
            return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidPropertyValue, projectFirstExecutionDelayCaption);
        }

        // Both the file encoding and the request encoding must be ids from the supported encoding
        // list.
        if (!GlobalValues.SupportedEncodings.Select(x => x.Id).Contains(_project.ProjectFileEncoding))
        {
            return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidPropertyValue, projectEncodingCaption);
        }

        if (!GlobalValues.SupportedEncodings.Select(x => x.Id).Contains(_project.RequestEncoding))
        {
            return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidPropertyValue, requestEncodingCaption);
        }

        if (_project.UseAuthentication)
        {
            // The credential type name must appear in the list exactly as stored; the lookup that
            // follows then ignores case.
            var isValidCredentials = GlobalValues.AuthenticationCredentials.Select(x => x.Name).Contains(_project.AuthenticationData.AuthenticationCredentials);

            if (isValidCredentials && GlobalValues.AuthenticationCredentials.First(x => string.Compare(x.Name, _project.AuthenticationData.AuthenticationCredentials, StringComparison.OrdinalIgnoreCase) == 0).RequiresCredentials)
            {
                var specifiedCredentials = _project.AuthenticationData.SpecifiedCredentials.FirstOrDefault();

                // A credential type that needs credentials fails only when an entry exists with a
                // blank username; no entry at all still passes this check.
                if (specifiedCredentials != null && string.IsNullOrWhiteSpace(specifiedCredentials.Username))
                {
                    isValidCredentials = false;
                }
            }

            if (!isValidCredentials)
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidSpecifiedProjectCredentials);
            }
        }

        // With OAuth enabled, the authorization, redirect and exchange URLs and the client id must
        // all be non-blank.
        if (_project.AuthorizationDataEnabled && (string.IsNullOrWhiteSpace(_project.AuthorizationUrl) || string.IsNullOrWhiteSpace(_project.AuthorizationRedirectUrl) || string.IsNullOrWhiteSpace(_project.AuthorizationExchangeUrl) || string.IsNullOrWhiteSpace(_project.AuthorizationClientId)))
        {
            return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidSpecifiedOauthParameters);
        }

        //validate parameters
        if (_project.DynamicParameters.Count > 0)
        {
            // Duplicate names are found ignoring case under the current culture, so "Token" and
            // "token" clash. The error reports the key of the first repeated group.
            var duplicateParameter = _project.DynamicParameters.GroupBy(x => x.Name, StringComparer.CurrentCultureIgnoreCase).FirstOrDefault(x => x.Count() > 1);

            if (duplicateParameter != null)
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterNameMustBeUnique, duplicateParameter.Key);
            }
        }

        foreach (var singleParameter in _project.DynamicParameters)
        {
            // The same word-character rule as IsDynamicDataNameValid; a name with spaces or dashes
            // fails here.
            if (!Regex.IsMatch(singleParameter.Name, @"^(\w+)$"))
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterNameNotValid, singleParameter.Name);
            }

            if (string.Compare(singleParameter.DataType, "number", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // A number parameter needs a NumberType that is one of the known number type ids.
                if (string.IsNullOrEmpty(singleParameter.NumberType) || !GlobalValues.NumberTypes.Select(x => x.Id).Contains(singleParameter.NumberType))
                {
                    return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidParameterProperty);
                }

                // Obsolete number types are rewritten in every mode into type "10" with explicit
                // symbols. For example, type "4" becomes decimal "," with grouping ".", and type
                // "1" becomes decimal "." with no grouping.
                if (GlobalValues.NumberTypes.Where(x => x.Obsolete).Select(x => x.Id).Contains(singleParameter.NumberType))
                {
                    switch (singleParameter.NumberType)
                    {
                        case "1":
                            singleParameter.DecimalSymbol = ".";
                            singleParameter.DigitGroupingSymbol = string.Empty;
                            break;
                        case "2":
                            singleParameter.DecimalSymbol = ",";
                            singleParameter.DigitGroupingSymbol = string.Empty;
                            break;
                        case "3":
                            singleParameter.DecimalSymbol = ".";
                            singleParameter.DigitGroupingSymbol = ",";
                            break;
                        case "4":
                            singleParameter.DecimalSymbol = ",";
                            singleParameter.DigitGroupingSymbol = ".";
                            break;
                    }

                    singleParameter.NumberType = "10";
                }

                // The first argument is true for every number type except "0", so the symbol check
                // knows whether the custom decimal and grouping symbols apply.
                if (!NumericUtils.ValidateDecimalSymbols(string.Compare(singleParameter.NumberType, "0", StringComparison.OrdinalIgnoreCase) != 0, singleParameter.DecimalSymbol, singleParameter.DigitGroupingSymbol))
                {
                    return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidNumericFormatSymbols, singleParameter.Name);
                }
            }

            if (string.Compare(singleParameter.DataType, "date", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // A date parameter needs a DateFormat id from the known date and time formats,
                // which the date branches below then use to parse and format.
                if (string.IsNullOrEmpty(singleParameter.DateFormat) || !GlobalValues.ParameterDateTimeFormats.Select(x => x.Id).Contains(singleParameter.DateFormat))
                {
                    return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidParameterProperty);
                }
            }

            //validate list based generated values
            if (string.Compare(singleParameter.GenerationType, "list", StringComparison.Ordinal) == 0)
            {
                // A list generator with no values is rejected whatever the data type.
                if (singleParameter.ListValues.Count <= 0)
                {
                    return new ErrorData(GlobalValues.ErrorValuesEnum.AtLeastOneValueRequired, singleParameter.Name);
                }

                // In Execution mode only, a number or date list is turned once into preformatted
                // text values, so the running code handles it as a plain text list.
                if (validationOption == GlobalValues.ProjectValidationEnum.Execution && string.Compare(singleParameter.DataType, "text", StringComparison.Ordinal) != 0)
                {
                    var newListValues = new List<string>();

                    foreach (var value in singleParameter.ListValues)
                    {
                        var newValue = value;

                        switch (singleParameter.DataType)
                        {
                            case "number":
                                var numericFormat = GlobalValues.NumberTypes.First(x => string.Compare(x.Id, singleParameter.NumberType, StringComparison.OrdinalIgnoreCase) == 0);

                                // List values are stored invariant; a value that fails to parse is
                                // kept unchanged instead of being rejected.
                                if (decimal.TryParse(value, numericFormat.Style, CultureInfo.InvariantCulture, out var numberValue))
                                {
                                    // The value is formatted with the parameter's own NumberFormat
                                    // and the format from NumericUtils.DetermineDecimalFormat for
                                    // that number type.
                                    newValue = numberValue.ToString(NumericUtils.DetermineDecimalFormat(numericFormat.Format, numberValue), singleParameter.NumberFormat);
                                }

                                break;
                            case "date":
                                // Dates parse invariantly and are formatted with the parameter's
                                // DateFormat under the current culture.
                                if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateValue))
                                {
                                    newValue = dateValue.ToString(singleParameter.DateFormat);
                                }

                                break;
                            default:
                                // For any other non-text data type, continue skips the Add below,
                                // so that value is not carried into the new list.
                                continue;
                        }

                        newListValues.Add(newValue);
                    }

                    // The parameter becomes text and its generation fields are cleared, while its
                    // list stays, so later checks see a converted text list.
                    singleParameter.DataType = "text";
                    singleParameter.ListValues = newListValues;
                    ClearParameterValues(singleParameter, false);
                }

                // The 1,000,000 cap applies after any conversion, in every mode.
                if (singleParameter.ListValues.Count > 1000000)
                {
                    return new ErrorData(GlobalValues.ErrorValuesEnum.MaximumValueExceeded, singleParameter.Name);
                }
            }

            //validate increment based generated values
            if (string.Compare(singleParameter.GenerationType, "increment", StringComparison.Ordinal) == 0)
            {
                string minValueText = null;
                string maxValueText = null;
                string incValueText = null;

                // View mode reads the display fields the user typed. Execution and Full read the
                // stored invariant fields, and any other mode leaves all three texts null.
                if (validationOption == GlobalValues.ProjectValidationEnum.View)
                {
                    minValueText = singleParameter.MinimumValueDisplay;
                    maxValueText = singleParameter.MaximumValueDisplay;
                    incValueText = singleParameter.IncrementDisplay;
                }

                if (validationOption is GlobalValues.ProjectValidationEnum.Execution or GlobalValues.ProjectValidationEnum.Full)
                {
                    minValueText = singleParameter.MinimumValue;
                    maxValueText = singleParameter.MaximumValue;
                    incValueText = singleParameter.Increment;
                }

                switch (singleParameter.DataType)
                {
                    case "number":

                        var numericFormat = GlobalValues.NumberTypes.First(x => string.Compare(x.Id, singleParameter.NumberType, StringComparison.OrdinalIgnoreCase) == 0);
                        // Display text is parsed with the parameter's own number format, and
                        // stored text with the invariant culture.
                        IFormatProvider numberFormatProvider = validationOption == GlobalValues.ProjectValidationEnum.View ? singleParameter.NumberFormat : CultureInfo.InvariantCulture;

                        if (!decimal.TryParse(minValueText, numericFormat.Style, (IFormatProvider)numberFormatProvider, out var minNumValue))
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterStartValueCaption });
                        }

                        if (!decimal.TryParse(maxValueText, numericFormat.Style, (IFormatProvider)numberFormatProvider, out var maxNumValue))
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterEndValueCaption });
                        }

                        if (!decimal.TryParse(incValueText, numericFormat.Style, (IFormatProvider)numberFormatProvider, out var incNumValue))
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterIncrementValueCaption });
                        }

                        // A start equal to the end is allowed here, unlike the random generator
                        // below, which demands a strictly smaller minimum.
                        if (minNumValue > maxNumValue)
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.StartGreaterThanEnd, new[] { singleParameter.Name, parameterStartValueCaption, parameterEndValueCaption });
                        }

                        // A zero or negative step is refused before the value count is computed
                        // from it.
                        if (incNumValue <= 0)
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.IncrementGreaterThanZero, singleParameter.Name);
                        }

                        // OtherUtils.CalculateValuesCount derives the number of generated values
                        // from start, end and step; more than 1,000,000 is refused.
                        if (OtherUtils.CalculateValuesCount(minNumValue, maxNumValue, incNumValue) > 1000000)
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.MaximumValueExceeded, singleParameter.Name);
                        }

                        // View mode stores the parsed values in invariant form. With a
                        // NumberFormat using "," as its decimal symbol, a displayed "2,5" is
                        // stored as "2.5".
                        if (validationOption == GlobalValues.ProjectValidationEnum.View)
                        {
                            singleParameter.MinimumValue = minNumValue.ToString(CultureInfo.InvariantCulture);
                            singleParameter.MaximumValue = maxNumValue.ToString(CultureInfo.InvariantCulture);
                            singleParameter.Increment = incNumValue.ToString(CultureInfo.InvariantCulture);
                        }

                        break;
                    case "date":
                        var minDateTime = new DateTime();
                        var maxDateTime = new DateTime();

                        // Display dates must match the DateFormat exactly under the current
                        // culture, whereas stored dates below use the looser invariant parse.
                        if (validationOption == GlobalValues.ProjectValidationEnum.View)
                        {
                            if (!DateTime.TryParseExact(singleParameter.MinimumValueDisplay, singleParameter.DateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out minDateTime))
                            {
                                return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterStartValueCaption });
                            }

                            if (!DateTime.TryParseExact(singleParameter.MaximumValueDisplay, singleParameter.DateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out maxDateTime))
                            {
                                return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterEndValueCaption });
                            }
                        }

                        if (validationOption is GlobalValues.ProjectValidationEnum.Execution or GlobalValues.ProjectValidationEnum.Full)
                        {
                            if (!DateTime.TryParse(minValueText, CultureInfo.InvariantCulture, DateTimeStyles.None, out minDateTime))
                            {
                                return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterStartValueCaption });
                            }

                            if (!DateTime.TryParse(maxValueText, CultureInfo.InvariantCulture, DateTimeStyles.None, out maxDateTime))
                            {
                                return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterEndValueCaption });
                            }
                        }

                        // The date step is always a whole number, parsed with the current culture
                        // whatever the mode.
                        if (!int.TryParse(incValueText, out var increment))
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterIncrementValueCaption });
                        }

                        var selectedDateTimeFormat = GlobalValues.ParameterDateTimeFormats.First(x => x.Id.Equals(singleParameter.DateFormat, StringComparison.OrdinalIgnoreCase));

                        // Date formats need a unit from DateIncrements and time formats one from
                        // TimeIncrements. Any other format type skips this unit check.
                        if ((selectedDateTimeFormat.FormatType == GlobalValues.DateTimeFormatTypes.Date && !GlobalValues.DateIncrements.Contains(singleParameter.DateIncrementType)) ||
                            (selectedDateTimeFormat.FormatType == GlobalValues.DateTimeFormatTypes.Time && !GlobalValues.TimeIncrements.Contains(singleParameter.DateIncrementType)))
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterIncrementUnitValueCaption });
                        }

                        if (minDateTime > maxDateTime)
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.StartGreaterThanEnd, new[] { singleParameter.Name, parameterStartValueCaption, parameterEndValueCaption });
                        }

                        if (increment <= 0)
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.IncrementGreaterThanZero, singleParameter.Name);
                        }

                        // This overload of CalculateValuesCount counts the dates between the
                        // bounds using the step and its unit; more than 1,000,000 is refused.
                        if (OtherUtils.CalculateValuesCount(minDateTime, maxDateTime, increment, singleParameter.DateIncrementType) > 1000000)
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.MaximumValueExceeded, singleParameter.Name);
                        }

                        // Dates are stored as invariant strings, which SetParameterDisplayValues
                        // later reads back with Convert.ToDateTime.
                        if (validationOption == GlobalValues.ProjectValidationEnum.View)
                        {
                            singleParameter.MinimumValue = minDateTime.ToString(CultureInfo.InvariantCulture);
                            singleParameter.MaximumValue = maxDateTime.ToString(CultureInfo.InvariantCulture);
                            singleParameter.Increment = increment.ToString(CultureInfo.InvariantCulture);
                        }

                        break;
                }
            }

            //validate file based generated values
            if (string.Compare(singleParameter.GenerationType, "file", StringComparison.Ordinal) == 0)
            {
                // A file-based generator needs both a file name and a file encoding that are not
                // blank.
                if (string.IsNullOrWhiteSpace(singleParameter.Filename) || string.IsNullOrWhiteSpace(singleParameter.FileEncoding))
                {
                    return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidFileAndEncoding, singleParameter.Name);
                }
            }

            //validate random based generated values
            if (string.Compare(singleParameter.GenerationType, "random", StringComparison.Ordinal) == 0)
            {
                // The random generator has no step, so only the two bounds are read, with the same
                // mode rule as the increment generator.
                string minValueText = null;
                string maxValueText = null;

                if (validationOption == GlobalValues.ProjectValidationEnum.View)
                {
                    minValueText = singleParameter.MinimumValueDisplay;
                    maxValueText = singleParameter.MaximumValueDisplay;
                }

                if (validationOption is GlobalValues.ProjectValidationEnum.Execution or GlobalValues.ProjectValidationEnum.Full)
                {
                    minValueText = singleParameter.MinimumValue;
                    maxValueText = singleParameter.MaximumValue;
                }

                switch (singleParameter.DataType)
                {
                    case "number":
                        var numericFormat = GlobalValues.NumberTypes.First(x => string.Compare(x.Id, singleParameter.NumberType, StringComparison.OrdinalIgnoreCase) == 0);
                        IFormatProvider numberFormatProvider = validationOption == GlobalValues.ProjectValidationEnum.View ? singleParameter.NumberFormat : CultureInfo.InvariantCulture;

                        // Random number bounds are whole numbers parsed with int.TryParse, so a
                        // bound such as "2.5" fails even though increment bounds accept decimals.
                        if (!int.TryParse(minValueText, numericFormat.Style, numberFormatProvider, out var minNumValue))
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterMinimumValueCaption });
                        }

                        if (!int.TryParse(maxValueText, numericFormat.Style, numberFormatProvider, out var maxNumValue))
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterMaximumValueCaption });
                        }

                        // The minimum must be strictly below the maximum: min 5 with max 5 fails
                        // here, though it passes for an increment generator.
                        if (minNumValue >= maxNumValue)
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.StartGreaterThanEnd, new[] { singleParameter.Name, parameterMinimumValueCaption, parameterMaximumValueCaption });
                        }

                        if (validationOption == GlobalValues.ProjectValidationEnum.View)
                        {
                            singleParameter.MinimumValue = minNumValue.ToString(CultureInfo.InvariantCulture);
                            singleParameter.MaximumValue = maxNumValue.ToString(CultureInfo.InvariantCulture);
                        }

                        break;
                    case "date":
                        var minDateTime = new DateTime();
                        var maxDateTime = new DateTime();

                        if (validationOption == GlobalValues.ProjectValidationEnum.View)
                        {
                            if (!DateTime.TryParseExact(singleParameter.MinimumValueDisplay, singleParameter.DateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out minDateTime))
                            {
                                return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterMinimumValueCaption });
                            }

                            if (!DateTime.TryParseExact(singleParameter.MaximumValueDisplay, singleParameter.DateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out maxDateTime))
                            {
                                return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterMaximumValueCaption });
                            }
                        }

                        if (validationOption is GlobalValues.ProjectValidationEnum.Execution or GlobalValues.ProjectValidationEnum.Full)
                        {
                            if (!DateTime.TryParse(minValueText, CultureInfo.InvariantCulture, DateTimeStyles.None, out minDateTime))
                            {
                                return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterMinimumValueCaption });
                            }

                            if (!DateTime.TryParse(maxValueText, CultureInfo.InvariantCulture, DateTimeStyles.None, out maxDateTime))
                            {
                                return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterValueNotValid, new[] { singleParameter.Name, parameterMaximumValueCaption });
                            }
                        }

                        // Dates must also differ, so equal bounds fail for a random date
                        // generator.
                        if (minDateTime >= maxDateTime)
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.StartGreaterThanEnd, new[] { singleParameter.Name, parameterMinimumValueCaption, parameterMaximumValueCaption });
                        }

                        if (validationOption == GlobalValues.ProjectValidationEnum.View)
                        {
                            singleParameter.MinimumValue = minDateTime.ToString(CultureInfo.InvariantCulture);
                            singleParameter.MaximumValue = maxDateTime.ToString(CultureInfo.InvariantCulture);
                        }

                        break;
                }
            }

            // Execution mode first rewrites old numeric function codes such as "3" into the new
            // expression form before the expression check.
            if (validationOption == GlobalValues.ProjectValidationEnum.Execution)
            {
                singleParameter.Function = ConvertFunctionToNewFormat(singleParameter.Function);
            }

            // A blank function is valid, while any other text must pass IsFunctionExpressionValid.
            if (!IsFunctionExpressionValid(singleParameter.Function))
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidFunctionExpression, singleParameter.Name);
            }
        }

        //validate validations
        if (_project.Validations.Count > 0)
        {
            // Validation names must be unique ignoring case under the current culture.
            var duplicateValidation = _project.Validations.GroupBy(x => x.Name, StringComparer.CurrentCultureIgnoreCase).FirstOrDefault(x => x.Count() > 1);

            if (duplicateValidation != null)
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.ValidationNameMustBeUnique, duplicateValidation.Key);
            }
        }

        foreach (var singleValidation in _project.Validations)
        {
            if (!Regex.IsMatch(singleValidation.Name, @"^(\w+)$"))
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.ValidationNameNotValid, singleValidation.Name);
            }

            // First throws if the validation type is not a known id. SupportedData then selects
            // which fields are checked below.
            var validationType = GlobalValues.ValidationTypes.First(x => string.Compare(x.Id, singleValidation.Type, StringComparison.OrdinalIgnoreCase) == 0).SupportedData;

            switch (validationType)
            {
                case GlobalValues.ValidationSupportedDataEnum.HttpCodes:
                    // In View mode the codes are rebuilt from the display text, one code per line,
                    // and blank lines are dropped.
                    if (validationOption == GlobalValues.ProjectValidationEnum.View)
                    {
                        singleValidation.HttpErrorCodes.Clear();

                        foreach (var code in singleValidation.HttpErrorCodesDisplay.Trim().Split([Environment.NewLine], StringSplitOptions.RemoveEmptyEntries))
                        {
                            // A line that is not an integer, such as "40x", is reported together
                            // with the validation name and the offending text.
                            if (!int.TryParse(code, out var codeNumber))
                            {
                                return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidHttpCode, new[] { singleValidation.Name, code });
                            }

                            singleValidation.HttpErrorCodes.Add(codeNumber);
                        }
                    }

                    // Duplicates are removed in every mode, so [404, 404, 500] becomes [404, 500].
                    singleValidation.HttpErrorCodes = singleValidation.HttpErrorCodes.Distinct().ToList();
                    break;
                case GlobalValues.ValidationSupportedDataEnum.SizeRange:
                case GlobalValues.ValidationSupportedDataEnum.SizeRangeText:
                    string minValueText = null;
                    string maxValueText = null;

                    if (validationOption == GlobalValues.ProjectValidationEnum.View)
                    {
                        minValueText = singleValidation.MinimumSizeDisplay;
                        maxValueText = singleValidation.MaximumSizeDisplay;
                    }

                    if (validationOption is GlobalValues.ProjectValidationEnum.Execution or GlobalValues.ProjectValidationEnum.Full)
                    {
                        minValueText = singleValidation.MinimumSize;
                        maxValueText = singleValidation.MaximumSize;
                    }

                    // Display sizes use the current culture and stored sizes the invariant
                    // culture.
                    var culture = validationOption == GlobalValues.ProjectValidationEnum.View ? CultureInfo.CurrentCulture : CultureInfo.InvariantCulture;

                    // NumberStyles.None allows digits only, so "1,000", "-5" and " 5" all fail.
                    // The minimum may equal the maximum.
                    if (!int.TryParse(minValueText, NumberStyles.None, culture, out var minNumValue) || !int.TryParse(maxValueText, NumberStyles.None, culture, out var maxNumValue) || minNumValue > maxNumValue || minNumValue < 0 || maxNumValue < 0)
                    {
                        return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidValidationSizeValue, singleValidation.Name);
                    }

                    // A size-and-text validation also needs its text value; that failure reuses
                    // the ListNameIsEmpty error.
                    if (validationType == GlobalValues.ValidationSupportedDataEnum.SizeRangeText && string.IsNullOrEmpty(singleValidation.TextValue))
                    {
                        return new ErrorData(GlobalValues.ErrorValuesEnum.ListNameIsEmpty, singleValidation.Name);
                    }

                    // View mode stores both sizes in invariant form, the format
                    // SetValidationDisplayValues reads back.
                    if (validationOption == GlobalValues.ProjectValidationEnum.View)
                    {
                        singleValidation.MinimumSize = minNumValue.ToString(CultureInfo.InvariantCulture);
                        singleValidation.MaximumSize = maxNumValue.ToString(CultureInfo.InvariantCulture);
                    }

                    break;
                case GlobalValues.ValidationSupportedDataEnum.List:
                    // A list validation needs a list item name that is not blank after trimming;
                    // null counts as empty.
                    if (string.IsNullOrEmpty((singleValidation.ListItemName ?? string.Empty).Trim()))
                    {
                        return new ErrorData(GlobalValues.ErrorValuesEnum.ListNameIsEmpty, singleValidation.Name);
                    }

                    break;
            }
        }

        //validate chainings
        if (_project.Chainings.Count > 0)
        {
            // Chaining names must be unique ignoring case under the current culture.
            var duplicateChaining = _project.Chainings.GroupBy(x => x.Name, StringComparer.CurrentCultureIgnoreCase).FirstOrDefault(x => x.Count() > 1);

            if (duplicateChaining != null)
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.ChainingNameMustBeUnique, duplicateChaining.Key);
            }
        }

        foreach (var singleChaining in _project.Chainings)
        {
            if (!Regex.IsMatch(singleChaining.Name, @"^(\w+)$"))
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.ChainingNameNotValid, singleChaining.Name);
            }

            // The chaining type is the first known type whose id is a prefix of the stored Type,
            // so the order of ChainingTypes decides between ids sharing a prefix.
            var chainingType = GlobalValues.ChainingTypes.First(x => singleChaining.Type.StartsWith(x.Id, StringComparison.OrdinalIgnoreCase));

            // Types that extract a value need an item name to extract it from.
            if (chainingType.SupportedData.HasFlag(GlobalValues.ChainingSupportedDataEnum.Value) && string.IsNullOrWhiteSpace(singleChaining.ItemName))
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.ItemNameCannotBeEmpty, singleChaining.Name);
            }

            if (validationOption == GlobalValues.ProjectValidationEnum.Execution)
            {
                singleChaining.Function = ConvertFunctionToNewFormat(singleChaining.Function);
            }

            if (!IsFunctionExpressionValid(singleChaining.Function))
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidChainingFunctionExpression, singleChaining.Name);
            }
        }

        //make sure that dynamic data names doesn't repeat across parameters and chaining
        if (_project.DynamicParameters.Count > 0 && _project.Chainings.Count > 0)
        {
            // Intersect uses the default string comparer, so only names that are exactly equal
            // count as a clash here.
            var params1 = _project.DynamicParameters.Select(x => x.Name).ToList();
            var params2 = _project.Chainings.Select(x => x.Name).ToList();
            var duplicateParameterName = params1.Intersect(params2).ToList();

            if (duplicateParameterName.Any())
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.ParameterNameMustNotRepeatsChaining, new[] { duplicateParameterName.First() });
            }
        }

        //validate certificates
        if (_project.Certificates.Count > 0)
        {
            // Certificate names must be unique ignoring case under the current culture.
            var duplicateCertificate = _project.Certificates.GroupBy(x => x.Name, StringComparer.CurrentCultureIgnoreCase).FirstOrDefault(x => x.Count() > 1);

            if (duplicateCertificate != null)
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.CertificateNameMustBeUnique, duplicateCertificate.Key);
            }
        }

        foreach (var certificate in _project.Certificates)
        {
            if (!Regex.IsMatch(certificate.Name, @"^(\w+)$"))
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.CertificateNameNotValid, certificate.Name);
            }

            // A certificate needs a file name; the error passes that blank file name as its
            // argument.
            if (string.IsNullOrWhiteSpace(certificate.Filename))
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.CertificateFileIsEmpty, certificate.Filename);
            }
        }

        // Change tracking runs only in View mode, after every check has passed, so a failed
        // validation leaves the flags as they were.
        if (validationOption == GlobalValues.ProjectValidationEnum.View)
        {
            // Renames are compared case-sensitively under the current culture, so changing only
            // the letter case sets the flag; newly added ids also set it.
            ParametersChanged = _project.DynamicParameters.Join(_originalParameters, pp => pp.Id, op => op.Id, (pp, op) => new { pp, op }).Any(x => string.Compare(x.pp.Name, x.op.Name, StringComparison.CurrentCulture) != 0) ||
                                _project.DynamicParameters.Select(x => x.Id).Except(_originalParameters.Select(x => x.Id)).Any();

            ParametersExecutionCountChanged = _project.DynamicParameters.Join(_originalParameters, pp => pp.Id, op => op.Id, (pp, op) => new { pp, op }).Any(x => x.pp.ValuesCount != x.op.ValuesCount);

            ParametersDeleted = _originalParameters.Select(x => x.Id).Except(_project.DynamicParameters.Select(x => x.Id)).Any();

            if (_projectItems != null)
            {
                if (ParametersChanged || ParametersExecutionCountChanged)
                {
                    // The execution count is recomputed on clones, so the project's request items
                    // keep their stored counts; a count of -1 means the item would run too many
                    // times.
                    var itemManager = new ProjectItemManager(){ CurrentProject = _project };

                    foreach (var requestItem in _projectItems)
                    {
                        itemManager.ProjectItem = (ProjectItem)requestItem.Clone();
                        itemManager.VerifyItemExecutionCount();

                        if (itemManager.ProjectItem.ExecutionCount == -1)
                        {
                            return new ErrorData(GlobalValues.ErrorValuesEnum.ExecutionCountTooHigh, requestItem.Name);
                        }
                    }
                }
            }

            //remove session parameters whose project parameter value has changed
            if (_project.ManualParameters != null && _project.ManualParameters.Any())
            {
                var deletedManualParameters = new List<string>();
                // Parameters whose single value differs from the snapshot are collected, and their
                // session copies are removed below.
                deletedManualParameters.AddRange(_project.DynamicParameters.Join(_originalParameters, pp => pp.Id, op => op.Id, (pp, op) => new { pp, op }).Where(x => string.Compare(x.pp.SingleValue, x.op.SingleValue, StringComparison.CurrentCulture) != 0).Select(x => x.pp.Id));

                foreach (var changedManualParameter in deletedManualParameters)
                {
                    // A session parameter is matched to the project parameter by id, ignoring
                    // case.
                    var manualParameter = _project.ManualParameters.FirstOrDefault(x => string.Compare(x.Id, changedManualParameter, StringComparison.OrdinalIgnoreCase) == 0);
                    
                    if (manualParameter != null)
                    {
                        _project.ManualParameters.Remove(manualParameter);
                    }
                }
            }

            // True when a kept validation was renamed, or any validation was removed or added.
            ValidationsChanged = _project.Validations.Join(_originalValidations, pv => pv.Id, ov => ov.Id, (pv, ov) => new { pv, ov }).Any(x => string.Compare(x.pv.Name, x.ov.Name, StringComparison.CurrentCulture) != 0) || (_originalValidations.Select(x => x.Id).Except(_project.Validations.Select(x => x.Id))).Any() || (_project.Validations.Select(x => x.Id).Except(_originalValidations.Select(x => x.Id))).Any();

            // Headers count as changed when the name or value of a kept header differs, or when
            // headers were removed or added.
            HeadersChanged = _project.Headers.Join(_originalHeaders, ph => ph.Id, oh => oh.Id, (ph, oh) => new { ph, oh }).Any(x => string.Compare(x.ph.Name, x.oh.Name, StringComparison.CurrentCulture) != 0 || string.Compare(x.ph.Value, x.oh.Value, StringComparison.CurrentCulture) != 0) || (_originalHeaders.Select(x => x.Id).Except(_project.Headers.Select(x => x.Id))).Any() || (_project.Headers.Select(x => x.Id).Except(_originalHeaders.Select(x => x.Id))).Any();

            // True when a kept chaining was renamed, or any chaining was removed or added.
            ChainingsChanged = _project.Chainings.Join(_originalChainings, pc => pc.Id, oc => oc.Id, (pc, oc) => new { pc, oc }).Any(x => string.Compare(x.pc.Name, x.oc.Name, StringComparison.CurrentCulture) != 0) || (_originalChainings.Select(x => x.Id).Except(_project.Chainings.Select(x => x.Id))).Any() || (_project.Chainings.Select(x => x.Id).Except(_originalChainings.Select(x => x.Id))).Any();

            // Certificates count as changed on a new name or file name for a kept one, or on
            // removal or addition.
            CertificatesChanged = _project.Certificates.Join(_originalCertificates, pc => pc.Id, oc => oc.Id, (pc, oc) => new { pc, oc }).Any(x => string.Compare(x.pc.Name, x.oc.Name, StringComparison.CurrentCulture) != 0 || string.Compare(x.pc.Filename, x.oc.Filename, StringComparison.CurrentCulture) != 0) || (_originalCertificates.Select(x => x.Id).Except(_project.Certificates.Select(x => x.Id))).Any() || (_project.Certificates.Select(x => x.Id).Except(_originalCertificates.Select(x => x.Id))).Any();
        }

        // Null means the project passed every check.
        return null;
    }

    /// <summary>
    /// Fills the display fields from the stored invariant values for increment and random
    /// generators, the reverse of Validate's View-mode write-back.
    /// </summary>
    public void SetParameterDisplayValues(DynamicParameter singleParameter)
    {
        if (singleParameter.GenerationType == "increment" || singleParameter.GenerationType == "random")
        {
            if (singleParameter.DataType == "number")
            {
                var numericFormat = GlobalValues.NumberTypes.First(x => string.Compare(x.Id, singleParameter.NumberType, StringComparison.OrdinalIgnoreCase) == 0);
                // The stored values must already be valid, because Parse throws on bad text; they
                // come from a Validate pass or from a loaded file.
                var minValue = decimal.Parse(singleParameter.MinimumValue, numericFormat.Style, CultureInfo.InvariantCulture);
                var maxValue = decimal.Parse(singleParameter.MaximumValue, numericFormat.Style, CultureInfo.InvariantCulture);
                // Formatting follows the number type's format and the parameter's NumberFormat, so
                // with "," as the decimal symbol "2.5" displays as "2,5".
                singleParameter.MinimumValueDisplay = minValue.ToString(NumericUtils.DetermineDecimalFormat(numericFormat.Format, minValue), singleParameter.NumberFormat);
                singleParameter.MaximumValueDisplay = maxValue.ToString(NumericUtils.DetermineDecimalFormat(numericFormat.Format, maxValue), singleParameter.NumberFormat);

                if (singleParameter.GenerationType == "increment")
                {
                    var incValue = decimal.Parse(singleParameter.Increment, numericFormat.Style, CultureInfo.InvariantCulture);
                    singleParameter.IncrementDisplay = incValue.ToString(NumericUtils.DetermineDecimalFormat(numericFormat.Format, incValue), singleParameter.NumberFormat);
                }
            }

            if (singleParameter.DataType == "date")
            {
                // Stored dates are read with the invariant culture and shown in the parameter's
                // DateFormat under the current culture.
                singleParameter.MinimumValueDisplay = Convert.ToDateTime(singleParameter.MinimumValue, CultureInfo.InvariantCulture).ToString(singleParameter.DateFormat);
                singleParameter.MaximumValueDisplay = Convert.ToDateTime(singleParameter.MaximumValue, CultureInfo.InvariantCulture).ToString(singleParameter.DateFormat);

                if (singleParameter.GenerationType == "increment")
                {
                    // The date step is a plain integer, so it is shown as stored.
                    singleParameter.IncrementDisplay = singleParameter.Increment;
                }
            }
        }
    }

    /// <summary>
    /// Fills the size or status code display fields from the stored values; other validation types
    /// are left untouched.
    /// </summary>
    public void SetValidationDisplayValues(Validation singleValidation)
    {
        switch (GlobalValues.ValidationTypes.First(x => string.Compare(x.Id, singleValidation.Type, StringComparison.OrdinalIgnoreCase) == 0).SupportedData)
        {
            case GlobalValues.ValidationSupportedDataEnum.SizeRange:
            case GlobalValues.ValidationSupportedDataEnum.SizeRangeText:
                var minValue = int.Parse(singleValidation.MinimumSize, NumberStyles.None, CultureInfo.InvariantCulture);
                var maxValue = int.Parse(singleValidation.MaximumSize, NumberStyles.None, CultureInfo.InvariantCulture);
                // The default integer format has no digit grouping, so the display text parses
                // back under the NumberStyles.None rule that Validate applies.
                singleValidation.MinimumSizeDisplay = minValue.ToString(CultureInfo.CurrentCulture.NumberFormat);
                singleValidation.MaximumSizeDisplay = maxValue.ToString(CultureInfo.CurrentCulture.NumberFormat);
                break;
            case GlobalValues.ValidationSupportedDataEnum.HttpCodes:
                // One code per line, the layout Validate splits on when it rebuilds the list in
                // View mode.
                singleValidation.HttpErrorCodesDisplay = string.Join(Environment.NewLine, singleValidation.HttpErrorCodes);
                break;
        }
    }

    /// <summary>
    /// Saves the project to fileName. An existing file is replaced only after the new content has
    /// been written completely beside it.
    /// </summary>
    public void SerializeProject(string fileName)
    {
        var saveState = GlobalValues.ProjectSaveStateEnum.Error;
        var fileExists = File.Exists(fileName);
        var newFileName = fileName;
        var originalFileName = fileName;

        // For an existing file, the XML is written to a ".hmprnew" side file, and the old file is
        // later moved to ".hmprold"; leftover side files from an earlier save are deleted first.
        if (fileExists)
        {
            newFileName += ".hmprnew";
            originalFileName += ".hmprold";
            File.Delete(originalFileName);
            File.Delete(newFileName);
        }

        // The file is written in the project's own file encoding, compact or not according to its
        // SaveCompact flag.
        var serializer = new Serializer
        {
            FileName = newFileName,
            SerializingEncoding = _project.ProjectFileEncoding,
            SerializingObject = _project,
            WriteCompact = _project.SaveCompact
        };

        try
        {
            serializer.SerializeXml();
            saveState = GlobalValues.ProjectSaveStateEnum.Saved;

            // saveState records the last step that finished, so a failure can be reported as
            // "written but not renamed", "renamed but not moved" and so on.
            if (fileExists)
            {
                File.Move(fileName, originalFileName);
                saveState = GlobalValues.ProjectSaveStateEnum.Renamed;
                File.Move(newFileName, fileName);
                saveState = GlobalValues.ProjectSaveStateEnum.Copied;
                File.Delete(originalFileName);
                saveState = GlobalValues.ProjectSaveStateEnum.Deleted;
            }

            saveState = GlobalValues.ProjectSaveStateEnum.Done;
        }
        catch (Exception e)
        {
            // The exception carries the last finished step and both side file names, so the caller
            // can tell which file now holds the data.
            throw new ProjectSaveException(saveState, originalFileName, newFileName, e);
        }

        // The project and its dirty items are marked clean only after the whole sequence succeeds.
        _project.IsDirty = false;
        _project.IsNew = false;
        _project.FileLocation = fileName;
        // Only _project.ProjectItems is cleared here, not the separate list held in _projectItems.
        var dirtyItems = _project.ProjectItems.Where(x => x.IsDirty);

        foreach (var item in dirtyItems)
        {
            item.IsDirty = false;
            item.IsNew = false;
        }
    }

    /// <summary>
    /// Loads a project file and then, in this order, migrates old versions, removes duplicate
    /// global entries and records the file location.
    /// </summary>
    public void DeserializeProject(string fileName)
    {
        // The encoding is read from the file itself, so files saved in any supported encoding load
        // with the right decoder.
        var encoding = GetProjectEncoding(fileName);
        var serializer = new Serializer { FileName = fileName, SerializingEncoding = encoding, ObjectType = typeof(Project) };
        serializer.DeserializeXml();
        _project = (Project)serializer.SerializingObject;
        // Migration runs before the duplicate cleanup, so the cleanup sees lists in their current
        // shape.
        HandleProjectVersionChanges();
        FixProjectInconsistencies();
        _project.FileLocation = fileName;
    }

    /// <summary>
    /// Stream loading assumes UTF-8 and skips the version migration, the duplicate cleanup and the
    /// file location.
    /// </summary>
    public void DeserializeProject(Stream fileStream)
    {
        var serializer = new Serializer { FileStream = fileStream, SerializingEncoding = "utf-8", ObjectType = typeof(Project) };
        serializer.DeserializeXml();
        _project = (Project)serializer.SerializingObject;
    }

    public void FixProjectInconsistencies()
    {
        // Distinct keeps the first of each repeated entry and compares case-sensitively under the
        // current culture.
        _project.GlobalUrlList = _project.GlobalUrlList.Distinct(StringComparer.CurrentCulture).ToList();
        _project.GlobalQueryStringList = _project.GlobalQueryStringList.Distinct(StringComparer.CurrentCulture).ToList();
    }

    /// <summary>
    /// Maps the old numeric function codes to the expression form: "3" becomes "SHA256(X)", "0"
    /// becomes an empty string, and any other value is returned unchanged.
    /// </summary>
    private string ConvertFunctionToNewFormat(string currentFunction)
    {
        string function;

        switch (currentFunction)
        {
            case "0":
                return string.Empty;
            case "1":
                function = "MD5";
                break;
            case "2":
                function = "SHA1";
                break;
            case "3":
                function = "SHA256";
                break;
            case "4":
                function = "SHA384";
                break;
            case "5":
                function = "SHA512";
                break;
            case "6":
                function = "BASE64ENCODE";
                break;
            case "7":
                function = "UPPER";
                break;
            case "8":
                function = "LOWER";
                break;
            case "9":
                function = "TRIM";
                break;
            case "10":
                function = "BASE64DECODE";
                break;
            default:
                return currentFunction;
        }

        return $"{function}(X)";
    }

    /// <summary>
    /// Reading the first node parses the XML declaration, so Encoding reflects the declared
    /// encoding, and WebName gives a name such as "utf-8".
    /// </summary>
    private string GetProjectEncoding(string fileName)
    {
        using (var xmlReader = new XmlTextReader(fileName))
        {
            xmlReader.Read();
            return xmlReader.Encoding.WebName;
        }
    }

    /// <summary>
    /// Clones a parameter, validation or chaining with a new id and a name not yet in
    /// currentItemNames. The clone is returned without being added to the project, and any other
    /// data type returns null.
    /// </summary>
    public DynamicData CloneDynamicData(DynamicData item, IList<string> currentItemNames, GlobalValues.DynamicDataTypeEnum dynamicDataType)
    {
        DynamicData clone = null;

        switch (dynamicDataType)
        {
            case GlobalValues.DynamicDataTypeEnum.Parameter:
                clone = (DynamicParameter) item.Clone();
                break;
            case GlobalValues.DynamicDataTypeEnum.Validation:
                clone = (Validation) item.Clone();
                break;
            case GlobalValues.DynamicDataTypeEnum.Chaining:
                clone = (Chaining) item.Clone();
                break;
        }

        if (clone == null)
        {
            return null;
        }

        clone.Id = GetNewItemId();
        clone.Name = OtherUtils.CreateCloneName(clone.Name, currentItemNames);
        return clone;
    }

    /// <summary>
    /// Unlike CloneDynamicData, this adds the clone to the project itself and draws the taken names
    /// from the project's certificates.
    /// </summary>
    public Certificate CloneCertificate(Certificate item)
    {
        var existingNames = CurrentProject.Certificates.Select(x => x.Name).ToList();

        var clone = (Certificate)item.Clone();
        clone.Id = GetNewItemId();
        clone.Name = OtherUtils.CreateCloneName(clone.Name, existingNames);
        // File name and password are copied from the source explicitly after Clone.
        clone.Filename = item.Filename;
        clone.Password = item.Password;
        CurrentProject.Certificates.Add(clone);
        return clone;
    }

    /// <summary>
    /// Upgrades a loaded project from an older version to 71 step by step. Each block applies to
    /// files below its version threshold, so an old file receives every later step.
    /// </summary>
    private void HandleProjectVersionChanges()
    {
        if (_project.Version >= 71)
        {
            return;
        }

        var versionManager = new VersionManager();
        // VersionManager fills version-dependent defaults, first for the project and then for each
        // request item.
        versionManager.SetDefaultValues(_project, _project.Version);
        var executionOrder = 1;
        // Items are processed by creation date and then by id, so the execution order numbers
        // assigned below are stable for items created at the same time.
        var requestItems = _project.ProjectItems.OrderBy(x => x.CreateDate).ThenBy(x => x.Id, StringComparer.OrdinalIgnoreCase);

        foreach (var projectItem in requestItems)
        {
            versionManager.SetDefaultValues(projectItem, _project.Version);
            var item = projectItem;

            if (_project.Version < 22)
            {
                //set default request body data for safe values
                if (!item.BodySource.HasValue && GlobalValues.HttpMethods.First(x => string.Compare(x.Name, item.Method, StringComparison.OrdinalIgnoreCase) == 0).AllowBody)
                {
                    item.BodySource = (int) GlobalValues.RequestBodySource.Text;
                }
            }

            //set execution order number
            if (_project.Version < 26)
            {
                item.ExecutionOrder = executionOrder;
                executionOrder++;
            }

            // Before version 37, items with an explicit cookie list get their received-cookies
            // option reset to null.
            if (_project.Version < 37 && !string.IsNullOrWhiteSpace(item.IncludedCookies))
            {
                item.IncludeReceivedCookies = null;
            }

            if (_project.Version < 40)
            {
                // Before version 40 the validation type is inferred: a blank rule gives None, and
                // anything else gives Single.
                item.ValidationType = string.IsNullOrWhiteSpace(item.ValidationRule) ? (byte)GlobalValues.ItemValidationType.None : (byte)GlobalValues.ItemValidationType.Single;
            }

            // Before version 61 each item had one pre-action and one post-action as flat fields;
            // these become single entries in the action lists, each with a new id.
            if (_project.Version < 61)
            {
                if (!string.IsNullOrWhiteSpace(item.PreActionPath))
                {
                    var preAction = new PrePostAction
                    {
                        Id = GetNewItemId(),
                        Name = "action",
                        ActionPath = item.PreActionPath,
                        ActionArguments = item.PreActionArguments,
                        ActionWorkingDirectory = item.PreActionWorkingDirectory,
                        ActionCondition = item.PreActionCondition,
                        ActionSupport = item.PreActionSupport
                    };

                    item.PreActions.Add(preAction);
                }

                if (!string.IsNullOrWhiteSpace(item.PostActionPath))
                {
                    var postAction = new PrePostAction
                    {
                        Id = GetNewItemId(),
                        Name = "action",
                        ActionPath = item.PostActionPath,
                        ActionArguments = item.PostActionArguments,
                        ActionWorkingDirectory = item.PostActionWorkingDirectory,
                        ActionCondition = item.PostActionCondition,
                        ActionSupport = item.PostActionSupport
                    };

                    item.PostActions.Add(postAction);
                }
            }
        }

        if (_project.Version < 22)
        {
            // Headers from before version 22 receive new ids.
            foreach (var header in _project.Headers)
            {
                header.Id = GetNewItemId();
            }
        }

        if (_project.Version < 30)
        {
            // Projects from before version 30 receive a new project id.
            _project.Id = GetNewItemId();
        }

        if (_project.Version < 33)
        {
            // Before version 33 a status code validation listed the codes to exclude. The list is
            // inverted against all known codes, so known {200, 404, 500} with stored {404} becomes
            // {200, 500}.
            foreach (var validation in _project.Validations.Where(x => string.Compare(x.Type, "statuscode", StringComparison.OrdinalIgnoreCase) == 0).ToList())
            {
                var newCodes = GlobalValues.HttpStatusCodes.Select(y => y.StatusCode).Except(validation.HttpErrorCodes).ToList();
                validation.HttpErrorCodes.Clear();
                validation.HttpErrorCodes = newCodes.ToList();
            }
        }

        if (_project.Version < 34)
        {
            var bodyValidations = new List<string> { "bodyxpath", "bodyjsonpath", "headervalue", "responseurlvalue" };

            // Before version 34, these response validations are switched to multi-value checking.
            foreach (var responseValidation in _project.Validations.Where(x => bodyValidations.Contains(x.Type, StringComparer.OrdinalIgnoreCase)))
            {
                responseValidation.MultiValue = true;
            }
        }

        // The version is raised in memory, and NewVersionMemoryOnly records that the upgrade has
        // not been saved to the file yet.
        _project.Version = 71;
        _project.NewVersionMemoryOnly = true;
    }

    /// <summary>
    /// Renumbers execution orders as 1, 2, 3 and so on while keeping their relative order, so
    /// orders 2, 5, 9 become 1, 2, 3. Only items whose number changes are stamped dirty.
    /// </summary>
    public void CompactExecutionOrder()
    {
        var requestItems = _project.ProjectItems.OrderBy(x => x.ExecutionOrder);
        // One timestamp is shared by every item changed in this pass.
        var currentTicks = DateTime.UtcNow.Ticks;
        var newOrder = 1;

        foreach (var projectItem in requestItems)
        {
            if (projectItem.ExecutionOrder != newOrder)
            {
                projectItem.ExecutionOrder = newOrder;
                SetProjectItemDirty(projectItem, currentTicks);
            }

            newOrder++;
        }
    }

    /// <summary>
    /// Numbers items by their position in currentOrderIds. An unknown id still uses up its number,
    /// so ["a", "x", "b"] with x missing gives a = 1 and b = 3.
    /// </summary>
    public void AlignExecutionOrder(List<string> currentOrderIds)
    {
        var currentTicks = DateTime.UtcNow.Ticks;
        var newOrder = 1;

        foreach (var itemId in currentOrderIds)
        {
            var item = _project.ProjectItems.FirstOrDefault(x => string.Compare(x.Id, itemId, StringComparison.OrdinalIgnoreCase) == 0);

            if (item != null && item.ExecutionOrder != newOrder)
            {
                item.ExecutionOrder = newOrder;
                SetProjectItemDirty(item, currentTicks);
            }

            newOrder++;
        }
    }

    /// <summary>
    /// Returns false only for a non-integer or non-positive order. An unknown item id, or an
    /// unchanged order, still returns true.
    /// </summary>
    public bool ChangeExecutionOrder(string selectedItemId, string newExecutionOrder)
    {
        if (!int.TryParse(newExecutionOrder, out var newExecutionOrderValue) || newExecutionOrderValue < 1)
        {
            return false;
        }

        var itemToChange = _project.ProjectItems.FirstOrDefault(x => string.Compare(x.Id, selectedItemId, StringComparison.OrdinalIgnoreCase) == 0);

        if (itemToChange != null)
        {
            var currentTicks = DateTime.UtcNow.Ticks;
            var currentExecutionOrder = itemToChange.ExecutionOrder;

            if (currentExecutionOrder != newExecutionOrderValue)
            {
                var upwardChange = newExecutionOrderValue > currentExecutionOrder;
                // Other items shift only when the target number is already taken; otherwise the
                // item moves alone and leaves a gap.
                var orderAlreadyExists = _project.ProjectItems.FirstOrDefault(x => x.ExecutionOrder == newExecutionOrderValue) != null;
                List<ProjectItem> changedItems = null;

                if (orderAlreadyExists)
                {
                    // Moving from 2 to 4 selects the items at 3 and 4, which shift down to 2 and
                    // 3. Moving from 4 to 2 selects 2 and 3, which shift up to 3 and 4.
                    changedItems = (upwardChange ? _project.ProjectItems.Where(x => x.ExecutionOrder > currentExecutionOrder && x.ExecutionOrder <= newExecutionOrderValue) : _project.ProjectItems.Where(x => x.ExecutionOrder < currentExecutionOrder && x.ExecutionOrder >= newExecutionOrderValue))?.ToList();
                }

                itemToChange.ExecutionOrder = newExecutionOrderValue;
                SetProjectItemDirty(itemToChange, currentTicks);

                if (!orderAlreadyExists)
                {
                    return true;
                }

                // Each selected item moves one step toward the vacated number, so the sequence
                // stays free of collisions.
                foreach (var item in changedItems)
                {
                    var updatedOrderValue = upwardChange ? item.ExecutionOrder - 1 : item.ExecutionOrder + 1;

                    if (item.ExecutionOrder != updatedOrderValue)
                    {
                        item.ExecutionOrder = updatedOrderValue;
                        SetProjectItemDirty(item, currentTicks);
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Returns 0 on success or when the item does not exist, 1 for a manual count that is not a
    /// positive integer, and 2 when the computed count is -1.
    /// </summary>
    public byte ChangeExecutionCount(string selectedItemId, bool isManual, string newExecutionCount)
    {
        var itemToChange = _project.ProjectItems.FirstOrDefault(x => string.Compare(x.Id, selectedItemId, StringComparison.OrdinalIgnoreCase) == 0);

        if (itemToChange == null)
        {
            return 0;
        }

        int countValue;

        if (isManual)
        {
            if (!int.TryParse(newExecutionCount, out countValue) || countValue < 1)
            {
                return 1;
            }
        }
        else
        {
            // In automatic mode the count comes from ProjectItemManager once its dynamic data
            // manager is initialized; -1 means the count is too high.
            var projectItemManager = new ProjectItemManager { CurrentProject = CurrentProject, ProjectItem = itemToChange };
            projectItemManager.InitializeDynamicDataManager();
            countValue = projectItemManager.CalculateExecutionCount();

            if (countValue == -1)
            {
                return 2;
            }
        }

        itemToChange.ManualExecutionCount = isManual;
        itemToChange.ExecutionCount = countValue;
        SetProjectItemDirty(itemToChange, DateTime.UtcNow.Ticks);
        return 0;
    }

    /// <summary>
    /// arrangedItems maps item ids to zero-based positions. Without a group, position 0 becomes
    /// order 1.
    /// </summary>
    public void ManageExecutionOrder(Dictionary<string, int> arrangedItems, string groupId)
    {
        var currentTicks = DateTime.UtcNow.Ticks;
        var joinedItems = _project.ProjectItems.Join(arrangedItems, pi => pi.Id, ai => ai.Key, (pi, ai) => new { pi, ai }).ToList();

        // With a group, the group's existing order numbers are sorted and reused by position, so
        // items at orders 3, 7, 9 reordered as {A:0, B:1, C:2} get A = 3, B = 7, C = 9, and items
        // outside the group keep their numbers.
        var groupOrder = string.IsNullOrWhiteSpace(groupId) ? [] : GetDisplayGroupItems(groupId).Select(x => x.ExecutionOrder).OrderBy(x => x).ToList();

        foreach (var item in joinedItems)
        {
            var newValue = item.ai.Value + 1;

            if (!string.IsNullOrWhiteSpace(groupId))
            {
                var index = arrangedItems[item.pi.Id];
                newValue = groupOrder[index];
            }

            if (item.pi.ExecutionOrder != newValue)
            {
                item.pi.ExecutionOrder = newValue;
                SetProjectItemDirty(item.pi, currentTicks);
            }
        }
    }

    /// <summary>
    /// Same as SetProjectItemAsDirty, except the caller passes the ticks, so every item changed in
    /// one operation carries the same change date.
    /// </summary>
    private void SetProjectItemDirty(ProjectItem projectItem, long currentTicks)
    {
        projectItem.ChangeDate = currentTicks;
        projectItem.ChangeUser = OtherUtils.GetCurrentUser();
        projectItem.ChangeMachine = OtherUtils.GetMachineName();
        projectItem.IsDirty = true;
    }

    #endregion

    #region Request Item and Groups Methods

    /// <summary>
    /// Matches the id ordinally and case-sensitively, unlike most lookups here, which ignore case.
    /// </summary>
    public bool IsItemLocked(string itemId)
    {
        var itemToMark = CurrentProject.ProjectItems.FirstOrDefault(x => string.Compare(x.Id, itemId, StringComparison.Ordinal) == 0);
        return itemToMark != null && itemToMark.IsLocked;
    }

    /// <summary>
    /// True when any selected item, matched by id ignoring case, is locked.
    /// </summary>
    public bool IsAnyItemLocked(IEnumerable<string> selectedListItemIds)
    {
        return CurrentProject.ProjectItems.Any(x => selectedListItemIds.Contains(x.Id, StringComparer.OrdinalIgnoreCase) && x.IsLocked);
    }

    public void AddGlobalUrl(string globalUrl)
    {
        CurrentProject.Url = globalUrl;
    }

    /// <summary>
    /// Prefers the project URL; otherwise returns the authority of the first selected item that is
    /// absolute and parses as an absolute URI, or null when there is none.
    /// </summary>
    public string GetRecommendedGlobalUrl(IEnumerable<string> selectedListItemIds)
    {
        if (!string.IsNullOrWhiteSpace(CurrentProject.Url))
        {
            return CurrentProject.Url;
        }

        // An absolute URL that begins with a parameter or chaining name has no address to offer.
        var firstAbsoluteRequestItem = CurrentProject.ProjectItems.FirstOrDefault(x => selectedListItemIds.Contains(x.Id, StringComparer.OrdinalIgnoreCase) && string.Compare("absolute", x.UrlOption, StringComparison.OrdinalIgnoreCase) == 0 && Uri.TryCreate(x.Url, UriKind.Absolute, out _))?.Url;

        if (string.IsNullOrWhiteSpace(firstAbsoluteRequestItem))
        {
            return null;
        }

        return UrlUtils.GetAuthorityFromUrl(firstAbsoluteRequestItem);
    }

    /// <summary>
    /// Switches the selected items between absolute and relative URLs, touching only items
    /// currently in the opposite mode. Both the display URL and the stored URL are rewritten.
    /// </summary>
    public void ConvertItemsUrl(IEnumerable<string> selectedListItemIds, bool toRelative)
    {
        var relevantUrlOption = toRelative ? "absolute" : "relative";

        var relevantItems = GetRequestItems(selectedListItemIds).Where(x => string.Compare(relevantUrlOption, x.UrlOption, StringComparison.OrdinalIgnoreCase) == 0);

        var projectUrl = CurrentProject.Url;

        foreach (var item in relevantItems)
        {
            if (toRelative)
            {
                // An absolute URL that begins with a parameter or chaining name (it gets no scheme)
                // has no address to take off, so the item stays absolute.
                if (!item.DisplayUrl.DoesStringStartWith(projectUrl) && !Uri.TryCreate(item.DisplayUrl, UriKind.Absolute, out _))
                {
                    continue;
                }

                var stringToReplace = UrlUtils.GetAuthorityFromUrl(item.DisplayUrl);

                if (item.DisplayUrl.DoesStringStartWith(projectUrl))
                {
                    stringToReplace = projectUrl;
                }

                // Leading slashes are trimmed, so the relative part never starts with "/".
                item.DisplayUrl = item.DisplayUrl.ReplaceFirstStringOccurrence(stringToReplace, string.Empty).TrimStart('/');
                item.Url = item.Url.ReplaceFirstStringOccurrence(stringToReplace, string.Empty).TrimStart('/');
                item.UrlOption = "relative";
            }
            else
            {
                // Turning an item absolute composes the project URL with the relative part;
                // ComposeAbsoluteAndRelativeUrl decides how they are joined.
                item.DisplayUrl = UrlUtils.ComposeAbsoluteAndRelativeUrl(projectUrl, item.DisplayUrl);
                item.Url = UrlUtils.ComposeAbsoluteAndRelativeUrl(projectUrl, item.Url);
                item.UrlOption = "absolute";
            }

            SetProjectItemAsDirty(item);
        }
    }

    /// <summary>
    /// Marks the project dirty and stamps the change data with the current UTC time, user and
    /// machine.
    /// </summary>
    public void SetProjectAsDirty()
    {
        CurrentProject.IsDirty = true;
        CurrentProject.ChangeDate = DateTime.UtcNow.Ticks;
        CurrentProject.ChangeUser = OtherUtils.GetCurrentUser();
        CurrentProject.ChangeMachine = OtherUtils.GetMachineName();
    }

    public void SetProjectItemAsDirty(ProjectItem projectItem)
    {
        projectItem.ChangeDate = DateTime.UtcNow.Ticks;
        projectItem.ChangeUser = OtherUtils.GetCurrentUser();
        projectItem.ChangeMachine = OtherUtils.GetMachineName();
        projectItem.IsDirty = true;
    }

    /// <summary>
    /// Execution group cleanup also resets conditions that monitored the deleted item. Display
    /// groups are cleaned whether or not there are execution groups.
    /// </summary>
    public void DeleteRequestItem(string itemId)
    {
        // Looks up the item id ordinally and case-sensitively. An unknown id leaves the project
        // untouched.
        var requestItem = CurrentProject.ProjectItems.FirstOrDefault(x => string.Compare(x.Id, itemId, StringComparison.Ordinal) == 0);

        if (requestItem == null)
        {
            return;
        }

        CurrentProject.ProjectItems.Remove(requestItem);
        // The counter of deleted items rises by one for each removal.
        CurrentProject.DeletedItemsCount += 1;

        if (CurrentProject.ExecutionGroups != null && CurrentProject.ExecutionGroups.Any())
        {
            foreach (var executionGroup in CurrentProject.ExecutionGroups)
            {
                // The monitor cleanup is passed as true, so items that watched the deleted one
                // fall back to the default condition.
                RemoveItemFromExecutionGroup(executionGroup.Id, itemId, true);
            }
        }

        if (CurrentProject.DisplayGroups == null || !CurrentProject.DisplayGroups.Any())
        {
            return;
        }

        foreach (var displayGroup in CurrentProject.DisplayGroups)
        {
            RemoveItemFromDisplayGroup(displayGroup.Id, itemId);
        }
    }

    /// <summary>
    /// Returns null when no item has the id, which is matched ignoring case.
    /// </summary>
    public ProjectItem GetRequestItem(string itemId)
    {
        return CurrentProject.ProjectItems.FirstOrDefault(x => string.Compare(x.Id, itemId, StringComparison.OrdinalIgnoreCase) == 0);
    }

    /// <summary>
    /// The query is lazy, so it reflects the project's items at the time it is enumerated.
    /// </summary>
    public IEnumerable<ProjectItem> GetRequestItems(IEnumerable<string> selectedListItemIds)
    {
        return CurrentProject.ProjectItems.Where(x => selectedListItemIds.Contains(x.Id, StringComparer.OrdinalIgnoreCase));
    }

    public IEnumerable<ProjectItem> GetRequestItemsByMethod(string method)
    {
        return CurrentProject.ProjectItems.Where(x => method.Equals(x.Method, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Lists the items in the ProjectItems property (_projectItems) that are not yet in the
    /// execution group, sorted by name under the current culture. An unknown group id throws
    /// through First.
    /// </summary>
    public List<ProjectItem> GetProjectItemsAvailableForExecutionGroup(string groupId)
    {
        var selectedGroup = GetExecutionGroup(groupId);
        var availableItems = ProjectItems.Where(pi => !selectedGroup.ExecutionItems.Select(ei => ei.Id).Contains(pi.Id, StringComparer.OrdinalIgnoreCase));
        return availableItems.OrderBy(x => x.Name, StringComparer.CurrentCulture).ToList();
    }

    /// <summary>
    /// Items belong to at most one display group, so this lists the items that are in none, sorted
    /// by name.
    /// </summary>
    public List<ProjectItem> GetProjectItemsAvailableForDisplayGroup()
    {
        var allGroupItems = _project.DisplayGroups.SelectMany(x => x.RequestItems);
        var availableItems = ProjectItems.Where(x => !allGroupItems.Contains(x.Id, StringComparer.OrdinalIgnoreCase));
        return availableItems.OrderBy(x => x.Name, StringComparer.CurrentCulture).ToList();
    }

    /// <summary>
    /// Appends each id not already in the group, with the default condition. Ids already present
    /// are skipped, so the call can be repeated safely.
    /// </summary>
    public void AddItemsToExecutionGroup(string groupId, List<string> itemIds)
    {
        var group = GetExecutionGroup(groupId);

        foreach (var itemId in itemIds)
        {
            if (!group.ExecutionItems.Select(x => x.Id).Contains(itemId, StringComparer.OrdinalIgnoreCase))
            {
                group.ExecutionItems.Add(new ExecutionGroupItem { Id = itemId, Condition = GlobalValues.ExecutionConditionTypes.First(x => x.IsDefault).Id });
            }
        }
    }

    /// <summary>
    /// Moves each item into the target group, removing it first from any group that currently holds
    /// it, so each item stays in at most one display group.
    /// </summary>
    public void AddItemsToDisplayGroup(string groupId, List<string> itemIds)
    {
        var group = GetDisplayGroup(groupId);
        var itemsAndGroups = CreateDisplayGroupAndItemDictionary();

        foreach (var itemId in itemIds)
        {
            if (itemsAndGroups.ContainsKey(itemId))
            {
                //remove the item from its current group
                CurrentProject.DisplayGroups.First(x => x.Id.Equals(itemsAndGroups[itemId], StringComparison.OrdinalIgnoreCase)).RequestItems.Remove(itemId);
            }

            group.RequestItems.Add(itemId);
        }
    }

    /// <summary>
    /// Maps each grouped item id to its display group id. ToDictionary throws ArgumentException if
    /// one id appears in two groups.
    /// </summary>
    public Dictionary<string, string> CreateDisplayGroupAndItemDictionary()
    {
        return CurrentProject.DisplayGroups.SelectMany(x => x.RequestItems.Select(x1 => new { ItemId = x1, GroupId = x.Id })).ToDictionary(x => x.ItemId, x => x.GroupId);
    }

    /// <summary>
    /// Sets the condition and drops the monitored item when the new condition does not need one.
    /// The group and item must exist, or First throws.
    /// </summary>
    public void SetExecutionGroupItemCondition(string groupId, string itemId, int condition)
    {
        var executionItem = GetExecutionGroupItem(groupId, itemId);
        executionItem.Condition = condition;

        if (!IsMonitoredItemRequired(condition))
        {
            executionItem.MonitoredItem = null;
        }
    }

    /// <summary>
    /// With a group id, returns that group's items, or an empty list for an unknown group. A blank
    /// id returns the items that belong to no display group.
    /// </summary>
    public List<ProjectItem> GetDisplayGroupItems(string groupId)
    {
        if (!string.IsNullOrWhiteSpace(groupId))
        {
            var relevantGroup = CurrentProject.DisplayGroups.FirstOrDefault(x => x.Id.Equals(groupId, StringComparison.OrdinalIgnoreCase));

            if (relevantGroup == null)
            {
                return [];
            }

            return CurrentProject.ProjectItems.Where(x => relevantGroup.RequestItems.Contains(x.Id, StringComparer.OrdinalIgnoreCase)).ToList();
        }

        var itemIds = CurrentProject.DisplayGroups.SelectMany(x => x.RequestItems);
        return CurrentProject.ProjectItems.Where(x => !itemIds.Contains(x.Id, StringComparer.OrdinalIgnoreCase)).ToList();
    }

    public bool IsDisplayGroupInUse(string groupId)
    {
        // False for an unknown group or one whose request id list is null or empty.
        return CurrentProject.DisplayGroups.FirstOrDefault(x => x.Id.Equals(groupId, StringComparison.OrdinalIgnoreCase))?.RequestItems?.Any() ?? false;
    }

    public bool IsExecutionGroupInUse(string groupId)
    {
        // False for an unknown group or one whose execution item list is null or empty.
        return CurrentProject.ExecutionGroups.FirstOrDefault(x => x.Id.Equals(groupId, StringComparison.OrdinalIgnoreCase))?.ExecutionItems?.Any() ?? false;
    }

    public void SetExecutionGroupItemMonitoredItem(string groupId, string itemId, string monitoredItem)
    {
        GetExecutionGroupItem(groupId, itemId).MonitoredItem = monitoredItem;
    }

    /// <summary>
    /// First throws for a condition id that is not among the known condition types.
    /// </summary>
    public bool IsMonitoredItemRequired(int condition)
    {
        return GlobalValues.ExecutionConditionTypes.First(x => x.Id == condition).MonitoredItemRequired;
    }

    /// <summary>
    /// True when any item in the group uses itemId as its monitored item.
    /// </summary>
    public bool IsItemMonitored(string groupId, string itemId)
    {
        return GetExecutionGroup(groupId).ExecutionItems.Select(x => x.MonitoredItem).Contains(itemId, StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Returns every execution group containing the item; the result can be empty.
    /// </summary>
    public List<ExecutionGroup> GetItemGroupMembership(string itemId)
    {
        return CurrentProject.ExecutionGroups.Where(eg => eg.ExecutionItems.Select(ei => ei.Id).Contains(itemId, StringComparer.OrdinalIgnoreCase)).ToList();
    }

    /// <summary>
    /// Returns null when the item belongs to no display group.
    /// </summary>
    public DisplayGroup GetDisplayGroupOfItem(string itemId)
    {
        return CurrentProject.DisplayGroups.FirstOrDefault(dg => dg.RequestItems.Contains(itemId, StringComparer.OrdinalIgnoreCase));
    }

    public ExecutionGroup GetExecutionGroup(string groupId)
    {
        return CurrentProject.ExecutionGroups.First(x => string.Compare(x.Id, groupId, StringComparison.OrdinalIgnoreCase) == 0);
    }

    public ExecutionGroup GetExecutionGroupByName(string name)
    {
        return CurrentProject.ExecutionGroups.FirstOrDefault(x => string.Compare(x.Name, name, StringComparison.CurrentCultureIgnoreCase) == 0);
    }

    public bool DoesDisplayGroupExist(string groupId)
    {
        return CurrentProject.DisplayGroups.Exists(x => string.Compare(x.Id, groupId, StringComparison.OrdinalIgnoreCase) == 0);
    }

    public DisplayGroup GetDisplayGroup(string groupId)
    {
        return CurrentProject.DisplayGroups.First(x => string.Compare(x.Id, groupId, StringComparison.OrdinalIgnoreCase) == 0);
    }

    public DisplayGroup GetDisplayGroupByName(string name)
    {
        return CurrentProject.DisplayGroups.FirstOrDefault(x => string.Compare(x.Name, name, StringComparison.CurrentCultureIgnoreCase) == 0);
    }

    /// <summary>
    /// Removes the item from the group. With clearMonitored set, items in the same group that
    /// watched it are reset to the default condition with no monitored item.
    /// </summary>
    public void RemoveItemFromExecutionGroup(string groupId, string itemId, bool clearMonitored)
    {
        var executionGroup = GetExecutionGroup(groupId);

        if (executionGroup == null)
        {
            return;
        }

        var itemToRemove = executionGroup.ExecutionItems.FirstOrDefault(x => string.Compare(x.Id, itemId, StringComparison.OrdinalIgnoreCase) == 0);

        if (itemToRemove == null)
        {
            return;
        }

        executionGroup.ExecutionItems.Remove(itemToRemove);

        if (!clearMonitored)
        {
            return;
        }

        // Matching uses the removed entry's own id, ignoring case.
        var relevantItems = executionGroup.ExecutionItems.Where(x => string.Compare(x.MonitoredItem, itemToRemove.Id, StringComparison.OrdinalIgnoreCase) == 0);

        foreach (var item in relevantItems)
        {
            item.Condition = GlobalValues.ExecutionConditionTypes.First(x => x.IsDefault).Id;
            item.MonitoredItem = null;
        }
    }

    /// <summary>
    /// Removes each id from whichever display group holds it. Returns true if at least one was
    /// removed.
    /// </summary>
    public bool RemoveItemsFromDisplayGroup(IEnumerable<string> itemIds)
    {
        var changed = false;

        foreach (var itemId in itemIds)
        {
            var displayGroup = GetDisplayGroupOfItem(itemId);

            if (displayGroup == null)
            {
                continue;
            }

            RemoveDisplayGroupItem(displayGroup, itemId);
            changed = true;
        }

        return changed;
    }

    /// <summary>
    /// Removes the item from the named display group; an item not in the group is ignored.
    /// </summary>
    public void RemoveItemFromDisplayGroup(string groupId, string itemId)
    {
        var displayGroup = GetDisplayGroup(groupId);

        if (displayGroup == null)
        {
            return;
        }

        RemoveDisplayGroupItem(displayGroup, itemId);
    }

    /// <summary>
    /// The stored id text is looked up ignoring case first, so Remove deletes the exact string kept
    /// in the list.
    /// </summary>
    private void RemoveDisplayGroupItem(DisplayGroup group, string itemId)
    {
        var itemToRemove = group.RequestItems.FirstOrDefault(x => string.Compare(x, itemId, StringComparison.OrdinalIgnoreCase) == 0);

        if (itemToRemove == null)
        {
            return;
        }

        group.RequestItems.Remove(itemToRemove);
    }

    /// <summary>
    /// Moves an execution item inside its group. newIndex applies to the list after removal, so
    /// moving index 0 to 2 in [A, B, C, D] gives [B, C, A, D].
    /// </summary>
    public void ReorderItemInGroup(string groupId, int currentIndex, int newIndex)
    {
        var executionGroup = GetExecutionGroup(groupId);
        var item = executionGroup.ExecutionItems[currentIndex];
        executionGroup.ExecutionItems.RemoveAt(currentIndex);
        executionGroup.ExecutionItems.Insert(newIndex, item);
    }

    /// <summary>
    /// The group is found by id but removed by index, so currentIndex must be that group's position
    /// in the list.
    /// </summary>
    public void ReorderExecutionGroup(string groupId, int currentIndex, int newIndex)
    {
        var group = GetExecutionGroup(groupId);
        CurrentProject.ExecutionGroups.RemoveAt(currentIndex);
        CurrentProject.ExecutionGroups.Insert(newIndex, group);
    }

    /// <summary>
    /// The group is found by id but removed by index, so currentIndex must be that group's position
    /// in the list.
    /// </summary>
    public void ReorderDisplayGroup(string groupId, int currentIndex, int newIndex)
    {
        var group = GetDisplayGroup(groupId);
        CurrentProject.DisplayGroups.RemoveAt(currentIndex);
        CurrentProject.DisplayGroups.Insert(newIndex, group);
    }

    /// <summary>
    /// Names are trimmed and compared ignoring case, so "Smoke" and " smoke " count as duplicates.
    /// Returns an empty string when all names are distinct.
    /// </summary>
    public string GetFirstDuplicateExecutionGroupName()
    {
        var duplicateName = _project.ExecutionGroups.GroupBy(x => x.Name.Trim(), StringComparer.CurrentCultureIgnoreCase).FirstOrDefault(x => x.Count() > 1);
        return duplicateName == null ? string.Empty : duplicateName.Key;
    }

    public string GetFirstDuplicateDisplayGroupName()
    {
        var duplicateName = _project.DisplayGroups.GroupBy(x => x.Name.Trim(), StringComparer.CurrentCultureIgnoreCase).FirstOrDefault(x => x.Count() > 1);
        return duplicateName == null ? string.Empty : duplicateName.Key;
    }

    /// <summary>
    /// Returns the first display group whose trimmed name is on the reserved-name list, or an empty
    /// string when none is.
    /// </summary>
    public string GetFirstInvalidDisplayGroupName()
    {
        var invalidName = _project.DisplayGroups.FirstOrDefault(x => GlobalValues.InvalidDisplayGroupName.Contains(x.Name.Trim(), StringComparer.CurrentCultureIgnoreCase));
        return invalidName == null ? string.Empty : invalidName.Name;
    }

    /// <summary>
    /// Unlike GetFirstInvalidDisplayGroupName, the candidate name is not trimmed before the check.
    /// </summary>
    public bool IsDisplayGroupNameInvalid(string newGroupName)
    {
        return GlobalValues.InvalidDisplayGroupName.Contains(newGroupName, StringComparer.CurrentCultureIgnoreCase);
    }

    /// <summary>
    /// Returns the first group error as the error, the item name and the group name. Within a
    /// group, the first item whose condition needs a monitored item that is blank or not placed
    /// before it stops the scan.
    /// </summary>
    public Tuple<GlobalValues.ExecutionGroupErrorEnum, string, string> IsExecutionGroupValid()
    {
        var error = GlobalValues.ExecutionGroupErrorEnum.NoError;
        var invalidItemId = string.Empty;

        foreach (var group in CurrentProject.ExecutionGroups)
        {
            var items = group.ExecutionItems;

            foreach (var groupItem in items)
            {
                if (IsMonitoredItemRequired(groupItem.Condition))
                {
                    if (string.IsNullOrWhiteSpace(groupItem.MonitoredItem))
                    {
                        invalidItemId = groupItem.Id;
                        error = GlobalValues.ExecutionGroupErrorEnum.ItemIsEmpty;
                        // Break leaves only this group's loop; the outer loop then reports the
                        // error if the invalid item is found among the project items.
                        break;
                    }
                    
                    if (!IsMonitoredItemValid(items, groupItem.Id, groupItem.MonitoredItem))
                    {
                        invalidItemId = groupItem.Id;
                        error = GlobalValues.ExecutionGroupErrorEnum.ItemAfterSource;
                        break;
                    }
                }
            }

            if (error == GlobalValues.ExecutionGroupErrorEnum.NoError)
            {
                continue;
            }

            var invalidItem = ProjectItems.FirstOrDefault(x => string.Compare(x.Id, invalidItemId, StringComparison.OrdinalIgnoreCase) == 0);

            if (invalidItem != null)
            {
                var itemName = invalidItem.Name;
                return new Tuple<GlobalValues.ExecutionGroupErrorEnum, string, string>(error, itemName, group.Name);
            }
        }

        // Without an error, NoError is returned with empty names.
        return new Tuple<GlobalValues.ExecutionGroupErrorEnum, string, string>(error, string.Empty, string.Empty);
    }

    private ExecutionGroupItem GetExecutionGroupItem(string groupId, string itemId)
    {
        var group = GetExecutionGroup(groupId);
        return group.ExecutionItems.First(x => string.Compare(x.Id, itemId, StringComparison.OrdinalIgnoreCase) == 0);
    }

    /// <summary>
    /// The monitored item must sit earlier in the same group: in [A, B, C], C watching A is valid,
    /// while A watching C is not, and neither is an id missing from the group.
    /// </summary>
    private bool IsMonitoredItemValid(List<ExecutionGroupItem> groupItems, string itemId, string monitoredItemId)
    {
        var itemIndex = groupItems.FindIndex(x => string.Compare(x.Id, itemId, StringComparison.OrdinalIgnoreCase) == 0);
        var monitoredItemIndex = groupItems.FindIndex(x => string.Compare(x.Id, monitoredItemId, StringComparison.OrdinalIgnoreCase) == 0);

        return itemIndex != -1 && monitoredItemIndex != -1 && monitoredItemIndex < itemIndex;
    }

    /// <summary>
    /// The clone gets a new id and a name not used by the other execution groups, but is not added
    /// to the project.
    /// </summary>
    public ExecutionGroup CloneExecutionGroup(ExecutionGroup group)
    {
        var clone = (ExecutionGroup)group.Clone();
        clone.Id = GetNewItemId();
        clone.Name = OtherUtils.CreateCloneName(clone.Name, _project.ExecutionGroups.Select(x => x.Name).ToList());
        return clone;
    }

    #endregion

    /// <summary>
    /// Accepts a blank expression or a chain of known functions around X. "MD5(UPPER(X))" splits on
    /// "(" into "MD5", "UPPER" and "X))"; the last part trims to "X", and each other part must be a
    /// known function.
    /// </summary>
    private bool IsFunctionExpressionValid(string expression)
    {
        var openingCharacter = '(';
        var closingCharacter = ')';

        if (string.IsNullOrWhiteSpace(expression))
        {
            return true;
        }

        var openingCount = expression.Count(x => x == openingCharacter);
        var closingCount = expression.Count(x => x == closingCharacter);
        
        // Unbalanced or missing brackets fail at once, so "MD5(X" is rejected before any
        // splitting.
        if (openingCount == 0 || closingCount == 0 || openingCount != closingCount)
        {
            return false;
        }

        var splits = expression.Split(openingCharacter);

        // Trim removes only closing brackets, so the innermost part must be exactly X, in either
        // case.
        if (!splits.Last().Trim(closingCharacter).Equals('X'.ToString(), StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        foreach (var split in splits.Take(splits.Length - 1))
        {
            if (!GlobalValues.FunctionTypes.Contains(split, StringComparer.OrdinalIgnoreCase))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Appends to the project's own item list; the list held in ProjectItems is not updated.
    /// </summary>
    public void AddRequestItemToProject(ProjectItem projectItem)
    {
        CurrentProject.ProjectItems.Add(projectItem);
    }

    /// <summary>
    /// Pairs each snapshot parameter with its live counterpart by id. Case-only renames are
    /// excluded, because names are compared ignoring case.
    /// </summary>
    public List<RenamedDynamicDataItem> GetRenamedParameters()
    {
        return _originalParameters.Join(_project.DynamicParameters, op => op.Id, pp => pp.Id, (op, pp) => new RenamedDynamicDataItem { OriginalName = op.Name, NewName = pp.Name }).Where(x => string.Compare(x.OriginalName, x.NewName, StringComparison.CurrentCultureIgnoreCase) != 0).ToList();
    }

    public List<RenamedDynamicDataItem> GetRenamedValidations()
    {
        return _originalValidations.Join(_project.Validations, ov => ov.Id, pv => pv.Id, (ov, pv) => new RenamedDynamicDataItem { OriginalName = ov.Name, NewName = pv.Name }).Where(x => string.Compare(x.OriginalName, x.NewName, StringComparison.CurrentCultureIgnoreCase) != 0).ToList();
    }

    public List<RenamedDynamicDataItem> GetRenamedChainings()
    {
        return _originalChainings.Join(_project.Chainings, oc => oc.Id, pc => pc.Id, (oc, pc) => new RenamedDynamicDataItem { OriginalName = oc.Name, NewName = pc.Name }).Where(x => string.Compare(x.OriginalName, x.NewName, StringComparison.CurrentCultureIgnoreCase) != 0).ToList();
    }

    /// <summary>
    /// Renames session parameters that still carry a parameter's old name, matched ignoring case,
    /// to its new name.
    /// </summary>
    public void RenameSessionParameters()
    {
        var sessionParameters = CurrentProject.ManualParameters;

        if (sessionParameters == null || !sessionParameters.Any())
        {
            return;
        }

        foreach (var renamedParameter in GetRenamedParameters())
        {
            var sessionParameter = sessionParameters.FirstOrDefault(x => x.Name.Equals(renamedParameter.OriginalName, StringComparison.CurrentCultureIgnoreCase));

            if (sessionParameter != null)
            {
                sessionParameter.Name = renamedParameter.NewName;
            }
        }
    }

    /// <summary>
    /// Searches parameters, then validations, then chainings, according to the flags, and returns
    /// the first item whose id matches ignoring case, or null.
    /// </summary>
    public DynamicData GetDynamicDataItem(string id, bool searchParameters, bool searchValidations, bool searchChainings)
    {
        if (searchParameters && _project.DynamicParameters != null && _project.DynamicParameters.FirstOrDefault(x => id.Equals(x.Id, StringComparison.OrdinalIgnoreCase)) != null)
        {
            return _project.DynamicParameters.First(x => id.Equals(x.Id, StringComparison.OrdinalIgnoreCase));
        }

        if (searchValidations && _project.Validations != null && _project.Validations.FirstOrDefault(x => id.Equals(x.Id, StringComparison.OrdinalIgnoreCase)) != null)
        {
            return _project.Validations.First(x => id.Equals(x.Id, StringComparison.OrdinalIgnoreCase));
        }

        if (searchChainings && _project.Chainings != null && _project.Chainings.FirstOrDefault(x => id.Equals(x.Id, StringComparison.OrdinalIgnoreCase)) != null)
        {
            return _project.Chainings.First(x => id.Equals(x.Id, StringComparison.OrdinalIgnoreCase));
        }

        return null;
    }

    /// <summary>
    /// Returns null when the project has no parameter list or no parameter matches the id.
    /// </summary>
    public DynamicParameter GetParameterProperties(string id)
    {
        if (_project.DynamicParameters == null)
        {
            return null;
        }

        return _project.DynamicParameters.FirstOrDefault(x => id.Equals(x.Id, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// True when any listed item has project authentication enabled. Ids are compared ignoring
    /// case, and a missing project or item list gives false.
    /// </summary>
    public bool DoesAnyItemHaveAuthenticationOn(IEnumerable<string> itemIds)
    {
        if (CurrentProject?.ProjectItems == null)
        {
            return false;
        }

        return CurrentProject.ProjectItems.Where(x => x.IncludeProjectAuthentication).Select(x => x.Id).Intersect(itemIds, StringComparer.OrdinalIgnoreCase).Any();
    }

    /// <summary>
    /// True when any listed item has at least one pre-action or post-action; null action lists
    /// count as empty.
    /// </summary>
    public bool DoesAnyItemHavePrePostActions(IEnumerable<string> itemIds)
    {
        if (CurrentProject?.ProjectItems == null)
        {
            return false;
        }

        return CurrentProject.ProjectItems.Where(x => (x.PreActions?.Any() ?? false) || (x.PostActions?.Any() ?? false)).Select(x => x.Id).Intersect(itemIds, StringComparer.OrdinalIgnoreCase).Any();
    }

    public bool DoesManualParameterExist(string name)
    {
        // Session parameter names are compared ignoring case under the current culture.
        return _project.ManualParameters.Select(x => x.Name).Contains(name, StringComparer.CurrentCultureIgnoreCase);
    }
}
