/*
 * Runs a single query against a text value and returns the extracted string. It copies the
 * arguments onto a new QueryManager and picks the XML or JSON query method from the query type.
 */
using HttpMaster.Global;
using HttpMaster.Texts;
using static HttpMaster.Global.GlobalValues;

namespace HttpMaster.Engine;

public static class EngineProcedures
{
    public static string ExtractValueWithQuery(string value, string expression, string prefix, string uri, QueryTypeEnum queryType, bool returnEmptyStringOnError)
    {
        QueryManager queryManager = new QueryManager
        {
            Data = value,
            Expression = expression,
            NamespacePrefix = prefix,
            NamespaceUri = uri,
            ReturnEmptyStringOnError = returnEmptyStringOnError
        };
        // Only XPathXml and JsonPointer start a query; any other enum value reaches the return
        // without either query method having run.
        switch (queryType)
        {
            case QueryTypeEnum.XPathXml:
                queryManager.QueryXml();
                break;
            case QueryTypeEnum.JsonPointer:
                queryManager.QueryJson();
                break;
        }
        return queryManager.Value;
    }
}
