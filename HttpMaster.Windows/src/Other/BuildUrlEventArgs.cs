/*
 * Carries the URL parts and query parameters of a URL being built, plus a settable Cancel flag.
 */
using System;
using System.Collections.Generic;

namespace HttpMaster.Windows.Other;

public class BuildUrlEventArgs : EventArgs
{
    public string? Scheme  { get; set; }    
    public string? Host    { get; set; }
    public int     Port    { get; set; }
    public string? Path    { get; set; }
    
    public List<ParameterItem>? Parameters { get; set; }
    
    public bool Cancel { get; set; }
}
