/*
 * Creates, loads, upgrades, saves and deletes the application's XML settings file, and edits
 * Settings objects in memory for recent items, window positions, sort order and per-project
 * selections. Creating, loading, saving and deleting all resolve the file through
 * GetSettingsFilePath, which creates the folder when it is missing. GetSettings records the stored
 * version and upgrades it to 71 before returning. Edits made through the other methods reach disk
 * only when SaveSettings is called. The installer file location can be checked and copied to the
 * portable location, which is the same file that GetSettingsFilePath returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HttpMaster.Data;
using HttpMaster.Global;

namespace HttpMaster.Engine;

public class SettingsManager
{
    /// <summary>
    /// This is the version read by the most recent GetSettings, taken before the upgrade, and it
    /// stays 0 until GetSettings runs.
    /// </summary>
    public int SettingsVersionBeforeUpgrade { get; set; } = 0;

    public string GetSettingsFolder()
    {
        return InputOutputUtils.GetApplicationWorkFolder();
    }

    public bool DoInstallerAppSettingsExist()
    {
        return File.Exists(GetInstallerSettingFile());

    }

    public bool DoPortableAppSettingsExist()
    {
        return File.Exists(GetPortableSettingFile());
    }

    public void CopyInstallerSettingsToPortable()
    {
        string installerSettingFile = GetInstallerSettingFile();
        string portableSettingsFile = GetPortableSettingFile();
        // File.Copy without overwrite throws if the portable file already exists, so callers check
        // DoPortableAppSettingsExist first.
        File.Copy(installerSettingFile, portableSettingsFile);
    }

    public void CreateSettings()
    {
        // An existing file is never overwritten; only a missing one is replaced by a file holding
        // default values.
        if (File.Exists(GetSettingsFilePath())) return;

        Settings settings = new Settings();
        VersionManager versionManager = new VersionManager();
        versionManager.SetDefaultValues(settings, null);
        SaveSettings(settings);
    }

    public Settings GetSettings()
    {
        Serializer serializer = new Serializer {FileName = GetSettingsFilePath(), SerializingEncoding = "utf-8", ObjectType = typeof(Settings)};
        serializer.DeserializeXml();
        Settings settings = (Settings) serializer.SerializingObject;
        // This is captured before HandleNewSettings changes Version, so callers can still tell
        // which version the file held.
        SettingsVersionBeforeUpgrade = settings.Version;

        // The upgraded object is returned but not saved, so the file keeps its old version until
        // SaveSettings runs.
        return HandleNewSettings(settings);
    }

    public void SaveSettings(Settings currentSettings)
    {
        Serializer serializer = new Serializer
        {
            FileName = GetSettingsFilePath(),
            SerializingObject = currentSettings,
            SerializingEncoding = "utf-8"
        };

        // WriteCompact is left false, so the settings file is written indented.
        serializer.SerializeXml();
    }

    /// <summary>
    /// Moves itemName to the front and caps the list. For example, ["b","A","c"] with "a" and
    /// recentCount 3 becomes ["a","b","c"]. With three other items, the insert makes four entries
    /// and RemoveAt(3) drops the last one. Only one entry is trimmed, so the list stays within
    /// recentCount only if it already was.
    /// </summary>
    public void AddRecentItem(string itemName, List<string> list, int recentCount)
    {
        //Remove duplicates
        foreach (var duplicateItem in list.FindAll(x => string.Compare(x, itemName, StringComparison.CurrentCultureIgnoreCase) == 0))
            list.Remove(duplicateItem);

        list.Insert(0, itemName);

        if (list.Count > recentCount)
            list.RemoveAt(recentCount);
    }

    public void RemoveRecentFile(string fileName, List<string> list)
    {
        // Unlike AddRecentItem, this matching is exact and case-sensitive, and only the first
        // match is removed.
        list.Remove(fileName);
    }

    public FormData GetFormData(string formName, Settings settings)
    {
        // Returns null when no form is stored under that name, and matching is ordinal and
        // case-sensitive.
        return settings.Forms.FirstOrDefault(x => string.Compare(x.FormName, formName, StringComparison.Ordinal) == 0);
    }

    public void SetFormData(string formName, int width, int height, int top, int left, bool maximized, Settings settings)
    {
        // When no entry matches, Remove gets null and changes nothing. The new entry is always
        // appended, so a form saved again moves to the end.
        settings.Forms.Remove(settings.Forms.FirstOrDefault(x => string.Compare(x.FormName, formName, StringComparison.Ordinal) == 0));

        FormData formData = new FormData
        {
            FormName = formName,
            Width = width,
            Height = height,
            Left = left,
            Top = top,
            Maximized = maximized
        };

        settings.Forms.Add(formData);
    }

    public void DeleteSettingsFile()
    {
        string filePath = GetSettingsFilePath();
        // A missing file is not an error.
        if(File.Exists(filePath)) File.Delete(filePath);
    }

    public string GetSettingsFilePath()
    {
        string settingsFolder = GetSettingsFolder();

        if (!Directory.Exists(settingsFolder))
            Directory.CreateDirectory(settingsFolder);

        // This name matches the one in GetPortableSettingFile, and both sit in the application
        // work folder.
        return Path.Combine(settingsFolder,"HttpMaster.Settings.xml");
    }

    private Settings HandleNewSettings(Settings settings)
    {
        //already at latest version
        if (settings.Version == 71) return settings;
        
        // Any stored version other than 71 is given defaults based on its old version number.
        VersionManager versionManager = new VersionManager();
        versionManager.SetDefaultValues(settings, settings.Version);

        // Settings older than version 55 derive ProxyEnabled from the address, so an empty or
        // whitespace-only address gives false.
        if (settings.Version < 55) settings.ProxyEnabled = !string.IsNullOrWhiteSpace(settings.ProxyAddress);

        settings.Version = 71;

        return settings;
    }

    /// <summary>
    /// Starts from "name" and "asc" and overrides each value with the global setting, then with the
    /// project's setting, only when that value is among the allowed keys. An invalid stored value
    /// falls back to the previous level.
    /// </summary>
    public (string sortColumnKey, string sortColumnOrder) GetSortData(Settings settings, string projectId)
    {
        string sortColumn = "name";
        string sortOrder = "asc";

        //main value
        if (GlobalValues.ColumnKeys.Contains(settings.SortColumnKey))
        {
            sortColumn = settings.SortColumnKey;
        }

        if (GlobalValues.SortOrderKeys.Contains(settings.SortColumnOrder))
        {
            sortOrder = settings.SortColumnOrder;
        }

        //override by projectState
        if (!string.IsNullOrWhiteSpace(projectId))
        {
            if (settings.ProjectStates != null)
            {
                // This lookup uses exact, case-sensitive equality, while SetSortData matches
                // project ids ignoring case.
                ProjectState projectState = settings.ProjectStates.FirstOrDefault(x => projectId.Equals(x.ProjectId));
                if (projectState != null)
                {
                    sortColumn = GlobalValues.ColumnKeys.Contains(projectState.SortColumnKey) ? projectState.SortColumnKey : sortColumn;
                    sortOrder = GlobalValues.SortOrderKeys.Contains(projectState.SortColumnOrder) ? projectState.SortColumnOrder : sortOrder;
                }
            }
        }

        return (sortColumn, sortOrder);
    }

    /// <summary>
    /// Writes the sort to the project entry when a project id is given, and always to the global
    /// fields. A later call without a project id therefore uses the most recent sort from any
    /// project.
    /// </summary>
    public void SetSortData(Settings settings, string projectId, string sortColumn, string sortOrder)
    {
        //project level
        if (!string.IsNullOrWhiteSpace(projectId))
        {
            if (settings.ProjectStates == null)
            {
                settings.ProjectStates = new List<ProjectState>();
            }

            // Project ids are matched ignoring case, and a missing entry is created together with
            // its sort values.
            ProjectState projectState = settings.ProjectStates.FirstOrDefault(x => projectId.Equals(x.ProjectId, StringComparison.OrdinalIgnoreCase));

            if (projectState == null)
            {
                settings.ProjectStates.Add(new ProjectState() { ProjectId = projectId, SortColumnKey = sortColumn, SortColumnOrder = sortOrder });
            }
            else
            {
                projectState.SortColumnKey = sortColumn;
                projectState.SortColumnOrder = sortOrder;
            }
        }

        //global level 
        settings.SortColumnKey = sortColumn;
        settings.SortColumnOrder = sortOrder;
    }

    /// <summary>
    /// Returns the project's own stored list, so changes to the result alter the settings. When
    /// there is no project id or no matching entry, a new empty list is returned.
    /// </summary>
    public List<string> GetSelectedItems(Settings settings, string projectId)
    {
        List<string> selectedItems = new List<string>();

        //override by projectState
        if (!string.IsNullOrWhiteSpace(projectId))
        {
            if (settings.ProjectStates != null)
            {
                // Exact, case-sensitive match, as in GetSortData.
                ProjectState projectState = settings.ProjectStates.FirstOrDefault(x => projectId.Equals(x.ProjectId));
                if (projectState != null)
                {
                    selectedItems = projectState.SelectedItems;
                }
            }
        }

        return selectedItems;
    }

    /// <summary>
    /// Unlike SetSortData, there is no blank-id check, and the caller's list itself is stored
    /// rather than a copy.
    /// </summary>
    public void SetSelectedItems(Settings settings, string projectId, List<string> selectedItems)
    {
        //project level
        if (settings.ProjectStates == null)
        {
            settings.ProjectStates = new List<ProjectState>();
        }

        ProjectState projectState = settings.ProjectStates.FirstOrDefault(x => projectId.Equals(x.ProjectId, StringComparison.OrdinalIgnoreCase));

        if (projectState == null)
        {
            projectState = new ProjectState() { ProjectId = projectId };
            settings.ProjectStates.Add(projectState);
        }

        projectState.SelectedItems = selectedItems;
    }

    private string GetInstallerSettingFile()
    {
        // The installer copy lives in an HttpMaster subfolder of the application folder, unlike
        // the portable file in the work folder.
        return Path.Combine(InputOutputUtils.GetApplicationFolder(), "HttpMaster", "HttpMaster.Settings.xml");
    }

    private string GetPortableSettingFile()
    {
        return Path.Combine(InputOutputUtils.GetApplicationWorkFolder(), "HttpMaster.Settings.xml");
    }
}
