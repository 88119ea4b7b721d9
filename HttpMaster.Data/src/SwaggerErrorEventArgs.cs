using System;

namespace HttpMaster.Data
{
  /// <summary>
  /// Eventhandler to send user messages when operations is create and error is met
  /// </summary>
  public class SwaggerErrorEventArgs : EventArgs
  {
    /// <summary>
    /// Operation id that for the cretion that failed
    /// </summary>
    public string OperationId { get; set; }

    /// <summary>
    /// Text to be displayed for the end user
    /// </summary>
    public string ErrorText { get; set; }

    /// <summary>
    /// if to stop the parsering if no it will continue
    /// </summary>
    public bool StopParse { get; set; }
  }
}
