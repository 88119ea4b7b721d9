/*
 * Pairs a GlobalValues.ReportType Id with a list of string report items.
 */
using System.Collections.Generic;

namespace HttpMaster.Global
{
    public class ReportData
    {
        public GlobalValues.ReportType Id { get; set; }
        public List<string> ReportItems { get; set; }
    }
}
