/*
 * Event data for a parse form request: the current project and a starting URL.
 */
using System;
using HttpMaster.Data;

namespace HttpMaster.Windows
{
  public class ParseFormEventArgs : EventArgs
  {
    public Project CurrentProject { get; set; }
    public string InitialUrl { get; set; }
  }
}
