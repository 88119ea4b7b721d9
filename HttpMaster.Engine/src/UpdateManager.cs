/*
 * Fetches a version string over HTTP through a UrlCaller and compares it with a version the caller
 * supplies. GetAvailableVersion stores the downloaded text in a field that IsNewVersionAvailable
 * parses, so it must run first and succeed.
 */
using System;
using System.Resources;
using System.Net;
using System.Security.Cryptography.X509Certificates;

using HtmlAgilityPack;

using Newtonsoft.Json;

using HttpMaster.Data;

namespace HttpMaster.Engine
{
    public class UpdateManager
    {
        private string _availableVersion;

        public Proxy Proxy { private get; set; }

        public bool IsExpress { get; set; }

        public string GetAvailableVersion()
        {
            try
            {
                // A new Guid makes each request URL unique, and IsExpress picks the edition query
                // value.
                var uri = new Uri("http://www.updates.example/version.txt?edition=" + (IsExpress ? "exp" : "pro") + "&id=" + Guid.NewGuid());

                var caller = new UrlCaller
                {
                    InternetAddress = uri,
                    ResponseEncoding = "utf-8",
                    Proxy = Proxy,
                    Method = "GET"
                };

                caller.CallUrl();

                _availableVersion = caller.ResponseContent;

                return _availableVersion;
            }
            catch (Exception ex) when (ex is WebException || ex is HttpRequestException || ex is TaskCanceledException)
            {
            }
                
            // Only web, HTTP and cancellation failures end up here; any other exception reaches
            // the caller.
            return string.Empty;
        }

        public bool IsNewVersionAvailable(int currentMajor, int currentMinor, int currentRevision)
        {
            // Expects at least three dot-separated integer parts; fewer parts or non-numeric text
            // make the indexing or conversion throw.
            var parts = _availableVersion.Split('.');

            var major = Convert.ToInt32(parts[0]);
            var minor = Convert.ToInt32(parts[1]);
            var revision = Convert.ToInt32(parts[2]);

            // Checks run from major down, so available 2.1.0 against current 2.0.5 returns true at
            // the minor check.
            if (currentMajor < major)
            {
                return true;
            }

            if (currentMajor == major && currentMinor < minor)
            {
                return true;
            }

            if (currentMajor == major && currentMinor == minor && currentRevision < revision)
            {
                return true;
            }

            return false;
        }
    }
}
