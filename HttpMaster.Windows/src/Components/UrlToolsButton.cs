/*
 * Holds a URL split into scheme, host, port, path and a list of query parameters, so the parts can
 * be edited and joined again. ParseUrl fills the parts from a URL string, CreateParameterList
 * merges that URL's query pairs into the kept list, and CreateCompleteUrl joins the parts and
 * included parameters back into one URL. CreateCompleteUrl reads Parameters without a null check,
 * so CreateParameterList must run before it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using HttpMaster.Global;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

internal class UrlToolsButton : ActionButton
{
    public UrlToolsButton()
    {
    }

    public string?              Scheme      { get; set; }
    public string?              Host        { get; set; }
    public int                  Port        { get; set; }
    public string?              Path        { get; set; }
    public List<ParameterItem>? Parameters  { get; set; }
    
    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        
        SetButtonImage("urlTools");
    }

    public void ParseUrl(string url)
    {
        var result = UrlUtils.ParseUrl(url);
        if (result == null)
        {
            Scheme = default;
            Host   = default;
            // When parsing fails, the parts are cleared and the port falls back to 80 rather than
            // 0.
            Port   = 80;
            Path   = default;
            return;
        }
        
        Scheme = result.Item1;
        Host   = result.Item2;
        Port   = result.Item3;
        Path   = result.Item4;
    }

    public void CreateParameterList(string url)
    {
        Parameters ??= new List<ParameterItem>();

        var parameters = UrlUtils.GetQueryStringParameters(url);
        // Every existing item is unmarked first, so entries missing from the new URL stay in the
        // list but drop out of the rebuilt query.
        foreach (var parameter in Parameters)
        {
            parameter.IsIncluded = false;
        }
        foreach (var currentParameter in parameters)
        {
            // A match needs both name and value equal under current-culture comparison, so a=1 and
            // a=2 are kept as separate items.
            var parameter = Parameters.FirstOrDefault(x => string.Compare(x.Name, currentParameter.Item1, StringComparison.CurrentCulture) == 0
                                                          && string.Compare(x.Value, currentParameter.Item2, StringComparison.CurrentCulture) == 0);
            if (parameter == null)
            {
                Parameters.Add(new ParameterItem
                               {
                                   IsIncluded   = true,
                                   Name = currentParameter.Item1,
                                   Value           = currentParameter.Item2
                               });
            }
            else
            {
                parameter.IsIncluded = true;
            }
        }
    }

    [SuppressMessage("ReSharper", "CanSimplifyDelegateType")]
    public string CreateCompleteUrl()
    {
        var url     = UrlUtils.CreateUrl(Scheme, Host, Port, Path);
        var qs      = UrlUtils.CreateQueryString(Parameters!.Where(x=> x.IsIncluded).Select(x=> new Tuple<string, string>(x.Name!, x.Value!)).ToList());
        // With no included parameters the query string is empty and the bare URL is returned
        // unchanged.
        if (string.IsNullOrWhiteSpace(qs))
        {
            return url;
        }
        
        return UrlUtils.AppendQueryString(url, qs);
    }
}
