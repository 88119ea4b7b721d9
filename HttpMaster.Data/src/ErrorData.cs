/*
 * Immutable error record: an error code from GlobalValues plus optional extra data, both fixed at
 * construction.
 */
using HttpMaster.Global;

namespace HttpMaster.Data;

public class ErrorData
{
    public ErrorData(GlobalValues.ErrorValuesEnum errorValue, object additionalData = null)
    {
        ErrorValue = errorValue;
        AdditionalData = additionalData;
    }

    public GlobalValues.ErrorValuesEnum ErrorValue { get; private set; }

    public object AdditionalData { get; private set; }
}
