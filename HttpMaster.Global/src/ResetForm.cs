/*
 * Holds a FormName and an integer SettingsVersion; no behaviour of its own.
 */
namespace HttpMaster.Global
{
    public class ResetForm
    {
        public string FormName { get; set; }
        public int SettingsVersion { get; set; }
    }
}
