namespace HttpMaster.Engine
{
    /// <summary>
    /// Provides data for cancellable engine execution events.
    /// </summary>
    public class ExecutionCancelEventArgs
    {
        /// <summary>Gets or sets a value indicating whether the execution should be cancelled.</summary>
        public bool Cancelled { get; set; }
    }
}
