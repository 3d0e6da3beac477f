using KNmAbempBD.ServiceReference;
using Midas;
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace KNmAbempBD
{
    /// <summary>
    /// Interface to comunicate with the Appserver
    /// </summary>
    [Guid("41F359B7-F5F1-4C9B-9FF7-271421195430"), ComVisible(true)]
    public interface IKNmAbemp
    {
        /// <summary>
        /// Specify the appserver
        /// </summary>
        /// <param name="valueA"></param>
        /// <param name="valueB"></param>
        void Set_Appserver(string valueA, string valueB);

        /// <summary>
        /// Login the program
        /// </summary>
        /// <param name="p_data_in"></param>
        /// <param name="p_data_out"></param>
        /// <param name="p_txtError"></param>
        /// <returns></returns>
        Int32 ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);

        /// <summary>
        /// Metodo Generico por Lotes
        /// </summary>
        /// <param name="pDataIN"></param>
        /// <param name="pDataOUT"></param>
        /// <returns></returns>
        Int32 Generic(object pDataIN, out object pDataOUT);

        /// <summary>
        /// Fecha del servidor Sql
        /// </summary>
        /// <returns></returns>
        DateTime BuscarFechaServidor();

        /// <summary>
        /// Buscar los parametros de la configuracion de Progra
        /// </summary>
        /// <param name="pStCodProg"></param>
        void ActualizarSalidas(string pStCodProg);

        /// <summary>
        /// Buscar en programa path
        /// </summary>
        /// <param name="pArrPrograma"></param>
        /// <param name="pStParams"></param>
        /// <param name="pStTipUsua"></param>
        /// <param name="pStCodUsua"></param>
        /// <param name="pDataOUT"></param>
        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);

        /// <summary>
        /// Generar Reporte de movimientos de personal por Sql
        /// </summary>
        /// <param name="pDataIN"></param>
        /// <returns></returns>
        Int32 GenerarRMT(object pDataIN);

        /// <summary>
        /// Asigna la empresa a trabajar
        /// </summary>
        /// <param name="pDataIN"></param>
        void AsignaEmpresa(object pDataIN);

        /// <summary>
        /// SP para ejecutar 
        /// </summary>
        /// <param name="pDataIN"></param>
        /// <param name="pDataOUT"></param>
        /// <param name="pStError"></param>
        /// <returns></returns>
        Int32 EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
    }


    /// <summary>
    /// AutoDual exposes the class members directly to late- and early-bound COM clients. Changing
    /// the member order or the signatures breaks clients that were compiled against the old layout.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("8D6D3B75-3E34-41AD-9785-EC6FFF1263A4"), ComVisible(true), ProgId("KNmAbempBD.KNmAbemp")]
    public class KNmAbemp : IKNmAbemp, IAppServer, IDisposable
    {
        #region Variables
        private IServerContract com;
        /// <summary>
        /// This is the session-expired text that is returned to COM callers on timeouts and on
        /// connection failures that are not retried.
        /// </summary>
        private string SessionExpiredMessage = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";
        /// <summary>
        /// This holds the input from the last login. InicializaServer replays it when it
        /// reconnects.
        /// </summary>
        private object g_data_in;    //Almacena la informacion de data_in del metodo ProgramLogin
        private object g_data_out;   //Almacena la informacion de data_out del metodo ProgramLogin
        private string g_Txterror;
        /// <summary>
        /// These keep the arguments of the last Set_Appserver call so the channel can be rebuilt.
        /// </summary>
        private string g_valueA; //Almacena el primer valor de acceso al servidor WCF.
        private string g_valueB; //Almacena el segundo valor de acceso al servidor WCF.
        #endregion

        #region Metodos IAppServer
        /// <summary>
        /// Metodo donde se actualizaran los datos reconciliados del client dataset
        /// </summary>
        /// <param name="ProviderName">Name of the field delta</param>
        /// <param name="Delta">Field data</param>
        /// <param name="MaxErrors">Max accepted errors</param>
        /// <param name="ErrorCount">Error Count</param>
        /// <param name="OwnerData">Carry any aditional information</param>
        /// <returns></returns>
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            object result;
            try
            {
                result = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);

                if (result == null)
                {
                    // COM callers get DBNull.Value instead of a null reference when the server
                    // returns no result.
                    return DBNull.Value;
                }
                else
                {
                    return result;
                }
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // On a connection failure the channel is rebuilt and the session logged in again,
                // then the update is sent once more. A second failure in this retry is not caught
                // here and reaches the COM caller unwrapped. The reconnect can itself throw a
                // COMException when the new login returns 1.
                InicializaServer();

                result = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);

                if (result == null)
                {
                    return DBNull.Value;
                }
                else
                {
                    return result;
                }
            }
            catch (TimeoutException ex)
            {
                // A timeout is not retried: the first attempt may have reached the server, and
                // sending the update again could apply it twice.
                throw new COMException(ex.GetType().FullName + SessionExpiredMessage);
            }
            catch (System.Exception ex)
            {
                // The exception type name is put straight in front of the message with no
                // separator.
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Metodo donde se obtiene la informacion dependiendo del Provider llamado
        /// </summary>
        /// <param name="ProviderName"></param>
        /// <param name="Count"></param>
        /// <param name="RecsOut"></param>
        /// <param name="Options"></param>
        /// <param name="CommandText"></param>
        /// <param name="Params"></param>
        /// <param name="OwnerData"></param>
        /// <returns></returns>
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
        {
            object result;
            if (CommandText == null)
            {
                CommandText = "";
            }
            // COM passes a missing parameter list as DBNull. It is replaced by an empty string, so
            // it is sent as a one-element array holding that string.
            if (Params is DBNull)
            {
                Params = "";
            }

            object[] Parameters;
            // Any scalar value is wrapped in a one-element array to match the contract's object[]
            // parameter.
            if (Params is object[])
            {
                Parameters = (object[])Params;
            }
            else
            {
                Parameters = new object[1] { Params };
            }

            try
            {
                result = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Parameters, ref OwnerData);
                // Params is always reset to an empty string on success. Any values the server
                // writes back into the array are not returned to the caller through Params.
                Params = "";
                return result;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // One reconnect-and-retry happens on connection failure and on timeout. The same
                // Parameters array is reused for the retry.
                InicializaServer();

                result = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Parameters, ref OwnerData);
                Params = "";
                return result;
            }
            catch (TimeoutException)
            {
                InicializaServer();

                result = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Parameters, ref OwnerData);
                Params = "";
                return result;
            }
            catch (System.Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Metodo donde se obtiene la informacion dependiendo del Provider llamado
        /// </summary>
        /// <param name="ProviderName"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        public object AS_DataRequest(string ProviderName, object Data)
        {
            object[] parametros;
            // Data that is not DBNull must already be an object[]. Any other type fails the cast
            // before the try block, so the error reaches the caller unwrapped.
            if (!(Data is DBNull))
            {
                parametros = (object[])Data;
            }
            else
            {
                parametros = new object[1] { "" };
            }

            try
            {
                return com.AS_DataRequest(ProviderName, parametros);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Only a connection failure triggers a reconnect and one retry.
                InicializaServer();
                return com.AS_DataRequest(ProviderName, parametros);
            }
            catch (TimeoutException ex)
            {
                // Unlike AS_GetRecords, a timeout here is not retried. It is reported with the
                // session-expired message instead of the exception text.
                throw new COMException(ex.GetType().FullName + SessionExpiredMessage);
            }
            catch (System.Exception ex)
            {
                throw new COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Metodo para obtener la lista de Method de la clase
        /// </summary>
        /// <returns></returns>
        public object AS_GetProviderNames()
        {
            try
            {
                return com.AS_GetProviderNames();
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // A connection failure reconnects and retries once. A timeout is reported as a
                // session expiry.
                InicializaServer();
                return com.AS_GetProviderNames();
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + SessionExpiredMessage);
            }
            catch (System.Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Metodo para obtener los parametros del metodo que se ingrese segun el ProviderName, esto es utilizado para el Invoke
        /// </summary>
        /// <param name="ProviderName"></param>
        /// <param name="OwnerData"></param>
        /// <returns></returns>
        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            try
            {
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // A connection failure reconnects and retries once. A timeout is reported as a
                // session expiry.
                InicializaServer();
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + SessionExpiredMessage);
            }
            catch (System.Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Metodo para insertar una sola linea en la base de datos
        /// </summary>
        /// <param name="ProviderName"></param>
        /// <param name="Row"></param>
        /// <param name="RequestType"></param>
        /// <param name="OwnerData"></param>
        /// <returns></returns>
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            try
            {
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Retrying a row request after a connection failure can repeat it on the server if
                // the first call had already arrived.
                InicializaServer();

                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + SessionExpiredMessage);
            }
            catch (System.Exception ex)
            {
                throw new COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Metodo que no devuelve informacion, es utilizado para DELETE, CREATE TABLE, etc
        /// </summary>
        /// <param name="ProviderName"></param>
        /// <param name="CommandText"></param>
        /// <param name="Params"></param>
        /// <param name="OwnerData"></param>
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            try
            {
                // This call is never retried. Connection failures and timeouts both go straight
                // back to the caller as COMExceptions.
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + SessionExpiredMessage);
            }
            catch (System.Exception ex)
            {
                throw new COMException(ex.GetType().FullName + ex.Message);
            }
        }
        #endregion

        #region Metodos IKNmAbemp

        /// <summary>
        /// Metodo que inicializa la libreria
        /// </summary> 
        private void InicializaServer() 
        {
            //Funcion que controla la session si se cierra o no
            Set_Appserver(g_valueA, g_valueB);
            // Reconnects by rebuilding the channel from the stored server values and logging in
            // again with the last login input. A login result of 1 is raised as a COMException
            // carrying the login's error text, so the retry that follows in the caller never
            // runs. If Set_Appserver or ProgramLogin were never called, the stored values are null
            // and the rebuild and login run with nulls.
            if (ProgramLogin(g_data_in, out g_data_out, out g_Txterror)==1)
            {
                throw new COMException(g_Txterror);
            }
        }


        #region CUSTOM        
        /// <summary>
        /// Login de la aplicacion
        /// Usuario, Contraseña, Programa, Computer, MacAdress y CodHuellero
        /// </summary>
        /// <param name="p_data_in"></param>
        /// <param name="p_data_out"></param>
        /// <param name="p_txtError"></param>
        /// <returns></returns>
        public Int32 ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
        {
            try
            {
                g_data_in = p_data_in;
                object[] parametros;

                parametros = (object[])p_data_in;
                // The login input is stored before the call, so a later reconnect replays the same
                // credentials even when this login fails. A non-array input fails the cast and is
                // reported as a COMException.
                var resul = com.ProgramLogin(parametros, out object[] datou, out p_txtError);

                p_data_out = datou;
                return resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // A connection failure or timeout during login is not raised. The method returns 1
                // with the exception text as the error and the output set to 0 rather than an
                // array, so callers, including InicializaServer, see it as a failed login.
                p_data_out = 0;
                p_txtError = ex.Message;
                return 1;
            }
            catch (TimeoutException ex)
            {
                p_data_out = 0;
                p_txtError = ex.Message;
                return 1;
            }
            catch (System.Exception ex)
            {
                throw new COMException(ex.Message);
            }
        }
        /// <summary>
        /// Método que ejecuta la especificación indicada a la data utilizando el programa indicado en el parámetro 
        /// </summary>
        /// <param name="pDataIN">Datos de entrada.</param>
        /// <param name="pDataOUT">Datos de salida.</param>
        /// <returns></returns>
        public Int32 Generic(object pDataIN, out object pDataOUT)
        {
            object[] parametros;
            // A DBNull input is sent as a one-element array holding an empty string. Any other
            // non-array input fails the cast before the try block.
            if (pDataIN is DBNull)
            {
                parametros = new object[1] { "" };
            }
            else
            {
                parametros = (object[])pDataIN;
            }

            try
            {
                var resul = com.Generic(parametros, out object[] datou);

                pDataOUT = datou;
                return resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // Generic is not retried after a connection failure. The caller gets the
                // session-expired message and must log in again itself.
                throw new COMException(ex.GetType().FullName + SessionExpiredMessage);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + SessionExpiredMessage);
            }
            catch (System.Exception ex)
            {
                throw new COMException(ex.GetType().FullName + ex.Message);
            }

        }
        /// <summary>
        /// Buscar fecha del servidor 
        /// </summary>        
        /// <returns></returns>
        public DateTime BuscarFechaServidor()
        {
            try
            {
                return com.BuscarFechaServidor();
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // No reconnect is attempted. The type name and the session-expired text are joined
                // by two spaces.
                throw new COMException(ex.GetType().FullName + "  " + SessionExpiredMessage);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + SessionExpiredMessage);

            }
            catch (System.Exception ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + ex.Message);
            }

        }
        /// <summary>
        /// Metodoo que actualiza las salidas de los programas seleccionado
        /// </summary>
        /// <param name="pStCodProg"></param>
        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                com.ActualizarSalidas(pStCodProg);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + SessionExpiredMessage);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + SessionExpiredMessage);
            }
            catch (System.Exception ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }
        /// <summary>
        /// Buscar el path del programa segun el arreglo que se le envie
        /// </summary>
        /// <param name="pArrPrograma"></param>
        /// <param name="pStParams"></param>
        /// <param name="pStTipUsua"></param>
        /// <param name="pStCodUsua"></param>
        /// <param name="pDataOUT"></param>
        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
        {
            try
            {
                object[] parametros;
                // A non-array input fails the cast inside the try and becomes a COMException with
                // the InvalidCastException type name.
                parametros = (object[])pArrPrograma;
                com.BuscarPathProgramaArreglo(parametros, pStParams, pStTipUsua, pStCodUsua, out object[] datou);

                pDataOUT = datou;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + SessionExpiredMessage);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + SessionExpiredMessage);

            }
            catch (System.Exception ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Procedimiento usuado para la generacion del reporte de movimientos de personal en Base de datos, 
        /// se envia en parametros de entrada el arreglo pDataIN
        /// StrCodigo = pDataIn(0)
        /// StrTipo = pDataIn(1)
        /// StrCodUsu= pDataIn(2)
        /// StrTipUsu= pDataIn(3)
        /// StrNomUsu= pDataIn(4)
        /// IngUsuario= pDataIn(5)
        /// StrMensFinal = pDataIn(6)
        /// </summary>
        /// <param name="pDataIN"></param>
        /// <returns></returns>
        public Int32 GenerarRMT(object pDataIN)
        {
            try
            {
                object[] parametros;
                // The layout of the input array is the seven-field order listed in the summary
                // above.
                parametros = (object[])pDataIN;
                return com.GenerarRMT(parametros);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + SessionExpiredMessage);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + SessionExpiredMessage);

            }
            catch (System.Exception ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + ex.Message);
            }

        }
        /// <summary>
        /// Metodo para asignar la empresa a trabajar
        /// </summary>
        /// <param name="pDataIN"></param>
        public void AsignaEmpresa(object pDataIN)
        {
            try
            {
                object[] parametros;
                parametros = (object[])pDataIN;
                com.AsignaEmpresa(parametros);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + SessionExpiredMessage);
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + SessionExpiredMessage);
            }
            catch (System.Exception ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Método que ejecuta el SP de generar procesar las asistencias
        /// </summary>
        /// <param name="pDataIN"></param>
        /// <param name="pDataOUT"></param>
        /// <param name="pStError"></param>
        /// <returns></returns>
        public Int32 EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
        {
            try
            {
                object[] parametros;
                parametros = (object[])pDataIN;
                var resul = com.EjecutarSQL(parametros, out object[] datou, out pStError);

                pDataOUT = datou;
                return resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // EjecutarSQL is the only custom method that reconnects and retries, on
                // connection failure only. A timeout is not retried, since the first call may have
                // reached the server and run the statement.
                InicializaServer();
                object[] parametros;
                parametros = (object[])pDataIN;
                var resul = com.EjecutarSQL(parametros, out object[] datou, out pStError);

                pDataOUT = datou;
                return resul;
            }
            catch (TimeoutException ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + SessionExpiredMessage);
            }
            catch (System.Exception ex)
            {
                throw new COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }
        #endregion

        #endregion

        #region Metodos Agregados para el Funcionamiento

        /// <summary>
        /// Metodo para especificar la direccion de acceso al appserver
        /// </summary>
        /// <param name="valueA"></param>
        /// <param name="valueB"></param>
        public void Set_Appserver(string valueA, string valueB)
        {
            g_valueA = valueA;
            g_valueB = valueB;
            // Each call aborts the previous channel before replacing it. The two values are kept
            // so that InicializaServer can rebuild the channel later.
            if (com != null)
            {
                ((IClientChannel)com).Abort();
            }
            com = new KactusDiscovery.ServiceWrapper<IServerContract>(valueA, valueB).Channel;
        }

        /// <summary>
        /// This handler is not subscribed to any channel event.
        /// </summary>
        private void OnChannelFaulted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Metodo que verifica si el objeto esta nulo y lo aborta o cierra
        /// </summary>
        public void Dispose()
        {
            //Aborta o cierra el canal si ya ha sido instanciado
            if (com != null)
            {
                // A faulted WCF channel cannot be closed cleanly, so it is aborted instead. Close
                // is used only for channels that are not faulted.
                if (((IClientChannel)com).State == CommunicationState.Faulted)
                {
                    ((IClientChannel)com).Abort();
                    return;
                }
                ((IClientChannel)com).Close();
            }
        }
        #endregion
    }
}
