/*
 * Pairs an integer id with a display name for a client authentication method.
 */
namespace HttpMaster.Global
{
    public class ClientAuthenticationMethod
    {
        public int Id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
    }
}
