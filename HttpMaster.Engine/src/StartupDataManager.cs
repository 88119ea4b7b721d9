/*
 * Fetches a version string by HTTP GET and compares it with the running version. GetData must run
 * successfully first, because IsNewVersionAvailable parses the response text that GetData stored.
 */
using System;
using HttpMaster.Data;

namespace HttpMaster.Engine;

public class StartupDataManager
{
    private string _responseData;
    public Proxy Proxy { private get; set; }

    public string GetData()
    {
        try
        {
            // A fresh GUID in the query makes every request URL distinct, so a cache cannot answer
            // with a stored copy.
            Uri url = new Uri("https://www.product-site.example/version.txt" + "?id=" + Guid.NewGuid().ToString());
            UrlCaller urlCaller = new UrlCaller { InternetAddress = url, ResponseEncoding = "utf-8", Proxy = Proxy, Method = "GET"};
            urlCaller.CallUrl();
            _responseData = urlCaller.ResponseContent;
            return _responseData;
        }
        catch(Exception ex) when (ex is System.Net.WebException || ex is HttpRequestException || ex is TaskCanceledException)
        {
            // On a network failure or timeout, the stored response keeps its previous value, which
            // is null before any success.
            return string.Empty;
        }
    }

    public bool IsNewVersionAvailable(int currentMajor, int currentMinor, int currentRevision)
    {
        // Expects at least three dot-separated integers. For example, with a current version of
        // 2.4.9 and a response of "2.5.1", the majors are equal and 4 < 5, so the result is true.
        string[] versionParts = _responseData.Split('.');
        int latestMajor =  Convert.ToInt32(versionParts[0]);
        int latestMinor = Convert.ToInt32(versionParts[1]);
        int latestRevision = Convert.ToInt32(versionParts[2]);

        if ((currentMajor < latestMajor)) return true;

        if ((currentMajor == latestMajor) && (currentMinor < latestMinor)) return true;

        // Reached only when neither the major nor the minor is lower, so equal versions such as
        // 2.5.1 against 2.5.1 give false.
        return (currentMajor == latestMajor) && (currentMinor == latestMinor) && (currentRevision < latestRevision);
    }
}
