// Stand-in: NO es el servidor de aplicaciones real (un back end completo sobre su propia base de
// datos). Responde el contrato IServerContract con reglas simples sobre datos en memoria, para que
// la libreria corra de punta a punta sobre su canal net.tcp.
using KNmAbempBD.ServiceReference;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;

namespace AppServer
{
    /// <summary>
    /// Servicio en memoria, una sola instancia para todas las sesiones
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class AppServerService : IServerContract
    {
        #region Variables
        private readonly Dictionary<string, object> paquetes = new Dictionary<string, object>();
        private readonly Dictionary<string, string> comandos = new Dictionary<string, string>();
        private readonly HashSet<string> salidas = new HashSet<string>();
        private object empresa = "";
        #endregion

        #region Hospedaje
        /// <summary>
        /// Abre un ServiceHost con esta instancia en net.tcp://127.0.0.1:port/
        /// </summary>
        /// <param name="port">Puerto TCP</param>
        /// <returns>El host abierto</returns>
        public ServiceHost Open(int port)
        {
            var host = new ServiceHost(this);
            host.AddServiceEndpoint(typeof(IServerContract), new NetTcpBinding(SecurityMode.None), "net.tcp://127.0.0.1:" + port + "/");
            host.Open();
            return host;
        }

        /// <summary>
        /// AppServer.exe [port]: sirve hasta que se presione Enter o termine el proceso
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            var host = new AppServerService().Open(port);
            Console.WriteLine("Stand-in AppServer escuchando en net.tcp://127.0.0.1:" + port + "/ (Enter para terminar)");
            if (Console.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            host.Close();
        }
        #endregion

        #region Metodos IAppServer
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            // This stub stores the delta itself as the provider's whole data packet, replacing any
            // earlier one, and always reports zero errors; a DataSnap provider instead applies the
            // delta's changes to its dataset and returns the records it could not apply.
            paquetes[ProviderName] = Delta;
            ErrorCount = 0;
            return null;
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            if (!paquetes.TryGetValue(ProviderName, out object paquete))
            {
                throw new FaultException("No hay datos para el provider " + ProviderName);
            }
            // This stub ignores Count, Options and CommandText and always sets RecsOut to 1,
            // returning whatever packet was last stored; a DataSnap provider returns at most Count
            // records and reports in RecsOut how many it sent.
            RecsOut = 1;
            return paquete;
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            return string.Join(",", Data);
        }

        public object AS_GetProviderNames()
        {
            return string.Join(",", paquetes.Keys);
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            return comandos[ProviderName];
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            return Row;
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            comandos[ProviderName] = CommandText;
        }
        #endregion

        #region CUSTOM
        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            if (string.IsNullOrEmpty(pDataIN[0] as string) || string.IsNullOrEmpty(pDataIN[1] as string))
            {
                pDataOUT = new object[0];
                pStError = "Usuario o contraseña vacios";
                return 1;
            }
            pDataOUT = new object[] { pDataIN[0], pDataIN[2] };
            pStError = "";
            return 0;
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            pDataOUT = pDataIN.Reverse().ToArray();
            return pDataIN.Length;
        }

        public DateTime BuscarFechaServidor()
        {
            return DateTime.Now;
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            salidas.Add(pStCodProg);
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            pDataOUT = pArrPrograma.Select(codigo => (object)(salidas.Contains(codigo as string) ? codigo + ".exe " + pStParams : "")).ToArray();
        }

        public int GenerarRMT(object[] pDataIN)
        {
            return pDataIN.Length >= 7 && pDataIN.Take(7).All(campo => !string.IsNullOrEmpty(Convert.ToString(campo))) ? 0 : 1;
        }

        public void AsignaEmpresa(object[] pDataIN)
        {
            empresa = pDataIN[0];
        }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            if (pDataIN.Length == 0 || string.IsNullOrEmpty(pDataIN[0] as string))
            {
                pDataOUT = new object[0];
                pStError = "Falta el nombre del procedimiento";
                return 1;
            }
            pDataOUT = new object[] { empresa, pDataIN[0], pDataIN.Length - 1 };
            pStError = "";
            return 0;
        }
        #endregion
    }
}
