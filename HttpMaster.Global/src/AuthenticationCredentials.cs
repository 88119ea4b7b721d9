/*
 * Pairs a name with a flag saying whether credentials must be supplied for it.
 */
namespace HttpMaster.Global
{
    public class AuthenticationCredentials
    {
        public string Name
        {
            get;
            set;
        }

        public bool RequiresCredentials
        {
            get;
            set;
        }
    }
}
