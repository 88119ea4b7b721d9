/*
 * Event data with Id, Path, Arguments and WorkingDirectory strings plus two raw byte fields,
 * Condition and Support.
 */
namespace HttpMaster.Windows.Other
{
    public class PrePostChangeEventArgs : EventArgs
    {
        public string Id { get; set; }
        public string Path { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
        public byte Condition { get; set; }
        public byte Support { get; set; }
    }
}
