/*
 * Carries one request's settings as plain properties: URL, method, protocol, encoding, headers as
 * one text block, body options, certificate strings and the linked project item. It has no logic,
 * so unset values keep their type defaults.
 */
using System.Collections.Generic;

namespace HttpMaster.Data;

public class BasicRequestData
{
    public string Name { get; set; }

    public string Url { get; set; }

    public string Method { get; set; }

    public string Protocol { get; set; }

    public bool SendChunked { get; set; }

    public string Encoding { get; set; }

    public string Headers { get; set; }

    public byte? BodySource { get; set; }

    public bool UploadAsBase64 { get; set; }

    public string ContentType { get; set; }

    public string Body { get; set; }

    public int BodyViewer { get; set; }

    public bool IncludeAuthenticationData { get; set; }

    public bool RunBeforeAndAfterActions { get; set; }

    public List<string> Certificates { get; set; }

    public ProjectItem CorrespodningProjectItem { get; set; }
}
