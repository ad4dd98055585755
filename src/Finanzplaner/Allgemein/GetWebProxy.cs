using System;
using System.Net;
using Finanzplaner.Data;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// The proxies the update search tries: the one set in the options and the system's.
    /// </summary>
    public static class GetWebProxy
    {
        /// <summary>
        /// The proxy of the options (address and port), with the user and password set there, else
        /// with the Windows credentials.
        /// </summary>
        public static IWebProxy get_user_defined_proxy(Options optionen)
        {
            var proxy = new WebProxy(optionen.ProxyAddress + ":" + optionen.ProxyPort, false);
            if (!string.IsNullOrEmpty(optionen.ProxyUser))
                proxy.Credentials = new NetworkCredential(optionen.ProxyUser, optionen.ProxyPassword);
            else
                proxy.UseDefaultCredentials = true;
            return proxy;
        }

        /// <summary>
        /// The system's proxy for <paramref name="ziel" />, with the Windows credentials.
        /// </summary>
        public static IWebProxy get_system_proxy(Uri ziel)
        {
            IWebProxy proxy = WebRequest.GetSystemWebProxy();
            proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            if (ziel != null && proxy.IsBypassed(ziel))
                return null;
            return proxy;
        }
    }
}
