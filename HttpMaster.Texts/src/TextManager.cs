/*
 * Looks up strings by key in three generated resource tables for the current UI culture, returning
 * null when a key is absent.
 */
using HttpMaster.Texts;

namespace HttpMaster.Texts;

public static class TextManager
{
    static TextManager()
    {
        // Runs once before first use and makes only Messages key lookups case-insensitive.
        Messages.ResourceManager.IgnoreCase = true;
    }

    public static string GetFormHeaderTitle(string itemName)
    {
        return FormHeaderTitles.ResourceManager.GetString(itemName);
    }

    public static string GetHelpMessage(string itemName)
    {
        return HelpMessages.ResourceManager.GetString(itemName);
    }

    public static string GetFormString(string itemName)
    {
        return FormStrings.ResourceManager.GetString(itemName);
    }
}
