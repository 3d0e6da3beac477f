using System.ServiceModel;

namespace KactusDiscovery
{
    /// <summary>
    /// Crea el canal WCF net.tcp hacia el servidor de aplicaciones
    /// </summary>
    /// <typeparam name="T">Contrato del servicio</typeparam>
    public class ServiceWrapper<T>
    {
        /// <summary>
        /// Canal abierto hacia el servidor de aplicaciones
        /// </summary>
        public T Channel { get; }

        /// <summary>
        /// Crea el canal hacia net.tcp://valueA:valueB/
        /// </summary>
        /// <param name="valueA">Nombre o direccion del servidor de aplicaciones</param>
        /// <param name="valueB">Puerto TCP del servidor de aplicaciones</param>
        public ServiceWrapper(string valueA, string valueB)
        {
            var factory = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://" + valueA + ":" + valueB + "/"));
            Channel = factory.CreateChannel();
        }
    }
}
