/*
 * Result of one execution: success flag, status, timing, error text, validation results, and
 * request and response data. The request and response objects are created in the constructor and
 * exposed read-only, so they are never null and can only be filled, not replaced.
 */
using System;
using System.Collections.Generic;

namespace HttpMaster.Data;

public class ExecutionData
{
    readonly RequestData _requestData;
    readonly ResponseData _responseData;
    List<ValidationResult> _validationResults;

    public ExecutionData()
    {
        _requestData = new RequestData();
        _responseData = new ResponseData();
    }

    public List<ValidationResult> ValidationResults
    {
        // Created on first read, so the getter never returns null, even after null is assigned.
        get => _validationResults ??= [];
        set => _validationResults = value;
    }

    public string ValidationRule { get; set; }

    public bool Successful { get; set; }

    public int ExecutionIndex { get; set; }

    public string ErrorMessage { get; set; }

    public int? StatusCode { get; set; }

    public string StatusDescription { get; set; }

    public string DisplayUrl { get; set; }

    public int? Duration { get; set; }

    public DateTime? ExecutionTimeUtc { get; set; }

    public RequestData RequestData => _requestData;

    public ResponseData ResponseData => _responseData;
}
