/*
 * Base class that gives managers new random GUID strings for item Ids.
 */
namespace HttpMaster.Engine
{
    public class BaseManager
    {
        public string GetNewItemId()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
