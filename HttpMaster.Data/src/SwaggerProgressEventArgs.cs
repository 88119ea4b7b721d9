using System;
using HttpMaster.Global;

namespace HttpMaster.Data
{
  /// <summary>
  /// User feedback during the swagger operation conversion
  /// </summary>
  public class SwaggerProgressEventArgs : EventArgs
  {
    /// <summary>
    /// human readable message for the progress of the rendering
    /// </summary>
    public string ProgressInfo { get; set; }

    /// <summary>
    /// If a cancel of the rendering is requested
    /// </summary>
    public bool IsCancelRequested { get; set; }

    /// <summary>
    /// phase of parse data
    /// </summary>
    public GlobalValues.SwaggerParseActionEnum ParseAction { get; set; }
  }
}
