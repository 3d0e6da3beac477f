// Stand-in: reemplaza la interfaz IAppServer de la libreria de tipos del runtime del cliente de
// escritorio, que ningun registro de paquetes sirve. Solo tiene los miembros que KNmAbemp implementa.
namespace Midas
{
    /// <summary>
    /// Interfaz de acceso a datos que el cliente COM usa sobre KNmAbemp
    /// </summary>
    public interface IAppServer
    {
        /// <summary>
        /// Actualiza los datos reconciliados del client dataset
        /// </summary>
        object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData);

        /// <summary>
        /// Obtiene la informacion del Provider llamado
        /// </summary>
        object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData);

        /// <summary>
        /// Obtiene la informacion del Provider llamado segun los datos enviados
        /// </summary>
        object AS_DataRequest(string ProviderName, object Data);

        /// <summary>
        /// Obtiene la lista de Providers
        /// </summary>
        object AS_GetProviderNames();

        /// <summary>
        /// Obtiene los parametros del Provider
        /// </summary>
        object AS_GetParams(string ProviderName, ref object OwnerData);

        /// <summary>
        /// Procesa una sola linea
        /// </summary>
        object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData);

        /// <summary>
        /// Ejecuta un comando que no devuelve informacion
        /// </summary>
        void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData);
    }
}
