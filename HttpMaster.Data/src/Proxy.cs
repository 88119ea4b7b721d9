/*
 * Plain proxy settings: address, local bypass, authentication scheme, and user name, password and
 * domain.
 */
namespace HttpMaster.Data
{
    public class Proxy
    {
        public string ProxyAddress { get; set; }
        public bool BypassProxyForLocal { get; set; }
        public string AuthenticationScheme { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
    }
}
