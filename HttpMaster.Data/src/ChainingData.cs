/*
 * Snapshot of one exchange: request and response URLs, headers, bodies and encodings, plus
 * received cookies; the request body is text while the response body is raw bytes.
 */
using System.Collections.Generic;

namespace HttpMaster.Data;

public class ChainingData
{
    public string RequestUrl { get; set; }

    public string ResponseUrl { get; set; }

    public List<ExecutionHeader> RequestHeaders { get; set; }

    public List<ExecutionHeader> ResponseHeaders { get; set; }

    public string RequestBody { get; set; }

    public byte[] ResponseBody { get; set; }

    public List<Cookie> ReceivedCookies { get; set; }

    public string RequestEncoding { get; set; }

    public string ResponseEncoding { get; set; }
}
