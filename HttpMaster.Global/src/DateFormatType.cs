/*
 * Plain data holder pairing a string identifier with a string name.
 */
using System;

namespace HttpMaster.Global
{
    public class DateFormatType
    {
        public String Id { get; set; }
        public String Name { get; set; }
    }
}
