using System.ServiceModel.Channels;

namespace wcftransceiver
    {
    public class server : node
        {
        private System.ServiceModel.ServiceHost host = null;

        /// <summary>
        /// Aborts the host that an earlier call opened, which frees its address at once. Open
        /// starts listening on URL and returns.
        /// </summary>
        public void hoststart()
            {
            if (host != null) host.Abort();
            host = new System.ServiceModel.ServiceHost(typeof(SampleService));
            host.AddServiceEndpoint(typeof(ISampleService), new System.ServiceModel.NetTcpBinding(), URL);
            host.Open();
            }
        }
    }
