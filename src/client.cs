/*
 * Opens a TCP channel to the service at the URL built from the inherited node settings, then
 * forwards audio chunks through it.
 */
namespace wcftransceiver
    {
    public class client : node
        {
        private System.ServiceModel.ChannelFactory<ISampleService> factory = null;
        private ISampleService channel = null;

        /// <summary>
        /// Call after setting address and port, because the endpoint reads URL only here; Send
        /// before init throws on the null channel.
        /// </summary>
        public void init()
            {
            factory = new System.ServiceModel.ChannelFactory<ISampleService>(new System.ServiceModel.NetTcpBinding());
            factory.Endpoint.Binding = new System.ServiceModel.NetTcpBinding();
            factory.Endpoint.Address = new System.ServiceModel.EndpointAddress(URL);
            factory.Endpoint.Contract.ContractType = typeof(ISampleService);
            channel = factory.CreateChannel();
            }

        public void Send(byte [] wave)
            {
            channel.SendWave(wave);
            }
        }
    }
