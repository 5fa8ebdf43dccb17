/*
 * Declares one-way calls for pushing text or raw audio bytes to a host, so callers never wait for
 * a reply.
 */
using System;
using System.ServiceModel;

namespace wcftransceiver
    {
    [ServiceContract]
    public interface ISampleService
        {
        [OperationContract(IsOneWay = true)]
        void SendMessage(String message);

        [OperationContract(IsOneWay = true)]
        void SendWave(byte [] wave);
        }
    }
