/*
 * Plain holder for a proxy address, port and credentials, all kept as strings.
 */
namespace Finanzplaner.Allgemein
{
    public class Proxy
    {
        public string Url;
        public string Port;
        public string Username;
        public string Password;

        public Proxy()
        {
        }
    }
}
