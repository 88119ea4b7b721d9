namespace HttpMaster.Global
{
    /// <summary>
    /// Id/Name pair that also carries the GlobalValues.DateTimeFormatTypes value it maps to.
    /// </summary>
    public class DateTimeFormatType
    {
        public string Id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public GlobalValues.DateTimeFormatTypes FormatType
        {
            get;
            set;
        }
    }
}
