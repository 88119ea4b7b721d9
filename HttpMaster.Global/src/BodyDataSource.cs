namespace HttpMaster.Global
{
    /// <summary>
    /// The body source of a request (RequestData.BodySource), as the curl command reads it; 255
    /// is the byte that stands for no body.
    /// </summary>
    public enum BodyDataSource : byte
    {
        TextBody = GlobalValues.RequestBodySource.Text,
        File = GlobalValues.RequestBodySource.File,
        MultipartForm = GlobalValues.RequestBodySource.MultiPart,
        NoBody = byte.MaxValue
    }
}
