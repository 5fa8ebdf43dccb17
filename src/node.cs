namespace wcftransceiver
    {
    public class node
        {
        public string protocol
            { get; set; }
        public string address
            { get; set; }
        public string port
            { get; set; }
        public string servicename
            { get; set; }

        public string URL
            {
            get
                {
                // Rebuilt on every read, so later property changes show up in it.
                return string.Format("{0}://{1}:{2}/{3}", protocol, address, port, servicename);
                }
            }

        public node()
            {
            protocol = "net.tcp";
            address = "localhost";
            port = "8000";
            servicename = "tran";
            }
        }
    }
