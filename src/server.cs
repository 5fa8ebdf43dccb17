using System.ServiceModel.Channels;

namespace wcftransceiver
    {
    public class server : node
        {
        /// <summary>
        /// The host is not kept in a field. Open starts listening on URL and returns.
        /// </summary>
        public void hoststart()
            {
            System.ServiceModel.Channels.Binding host_bind = new System.ServiceModel.NetTcpBinding();
            System.ServiceModel.ServiceHost host = new System.ServiceModel.ServiceHost(typeof(SampleService));
            host.AddServiceEndpoint(typeof(ISampleService), host_bind, URL);
            host.Open();
            }
        }
    }
