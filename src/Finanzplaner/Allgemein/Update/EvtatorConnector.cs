/*
 * Builds WCF clients for the Evtator service. GetDefaultClient delegates to GetHttpClient, which
 * configures a BasicHttpBinding with timeouts, UTF-8 text encoding and maximal size quotas. It
 * then chooses the https endpoint or LocalServiceUrl by useSSL and, when a Proxy is given, applies
 * its address and credentials. Every call returns a new client, and nothing is shared between
 * calls except the static URL.
 */
using System;
using System.Text;

namespace Finanzplaner.Allgemein.Update
{
    public class EvtatorConnector
    {
        /// <summary>
        /// The https server, unless Settings.ProductionEnvironment names a local environment
        /// (Local…): then the service on this machine at <see cref="LocalServiceUrl" />.
        /// </summary>
        static bool useSSL => !global::Settings.Settings.ProductionEnvironment.ToString().StartsWith("Local");

        /// <summary>
        /// Address of the service on this machine, used without SSL.
        /// </summary>
        public static string LocalServiceUrl = "http://localhost/valiupservice/valiupservice.svc";

        public static Finanzplaner.EvtatorService.EvtatorServiceClient GetDefaultClient(Proxy proxy = null)
        {
            return GetHttpClient(proxy);
        }

        public static Finanzplaner.EvtatorService.EvtatorServiceClient GetHttpClient(Proxy proxy = null)
        {
            System.ServiceModel.BasicHttpBinding binding = new System.ServiceModel.BasicHttpBinding();
            // Sending, opening and closing each get one minute, and waiting for a reply gets ten
            // minutes.
            binding.SendTimeout = TimeSpan.FromMinutes(1);
            binding.OpenTimeout = TimeSpan.FromMinutes(1);
            binding.CloseTimeout = TimeSpan.FromMinutes(1);
            binding.ReceiveTimeout = TimeSpan.FromMinutes(10);




            binding.AllowCookies = false;
 
            binding.BypassProxyOnLocal = false;
            binding.HostNameComparisonMode = System.ServiceModel.HostNameComparisonMode.StrongWildcard;
            binding.MessageEncoding = System.ServiceModel.WSMessageEncoding.Text;
            binding.TextEncoding = System.Text.Encoding.UTF8;
            binding.TransferMode = System.ServiceModel.TransferMode.Buffered;
            binding.UseDefaultWebProxy = true;

            // 2147483647 equals Int32.MaxValue, so neither the message size nor the reader quotas
            // limit a response. With Buffered transfer, the whole message is held in memory.
            binding.MaxReceivedMessageSize = 2147483647;
            binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;


            EvtatorService.EvtatorServiceClient client = null;

            // Transport mode makes the binding use https. The local branch keeps the
            // BasicHttpBinding default mode, which is None, matching the plain http URL.
            if (useSSL)
            {
                binding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                client = new EvtatorService.EvtatorServiceClient(binding, new System.ServiceModel.EndpointAddress("https://evtator.service.example/valiupservice.svc"));
            }
            else
            {
                client = new EvtatorService.EvtatorServiceClient(binding, new System.ServiceModel.EndpointAddress(LocalServiceUrl));
            }

            if (proxy != null)
            {
                binding.BypassProxyOnLocal = false;
                binding.UseDefaultWebProxy = false;
                binding.ProxyAddress = new Uri(proxy.Url + ":" + proxy.Port);
                binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.Ntlm;
                binding.Security.Transport.ProxyCredentialType = System.ServiceModel.HttpProxyCredentialType.Ntlm;
                // Credentials are set only when both password and username are non-empty. The same
                // pair is then used as the UserName credential and as the Windows
                // NetworkCredential.
                if (!string.IsNullOrEmpty(proxy.Password))
                {
                    if (!string.IsNullOrEmpty(proxy.Username))
                    {
                        client.ClientCredentials.UserName.UserName = proxy.Username;
                        client.ClientCredentials.UserName.Password = proxy.Password;
                        client.ClientCredentials.Windows.ClientCredential = new System.Net.NetworkCredential(proxy.Username, proxy.Password);
                    }
                }

            }

            return client;
        }
    }
}
