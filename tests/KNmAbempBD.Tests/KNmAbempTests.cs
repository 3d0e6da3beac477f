/*
 * Each test instance hosts its own in-memory service on a free loopback port, points KNmAbemp at
 * it and logs in, then checks the values and errors the COM client returns. ReiniciaServidor
 * reopens the same service instance on the same port, so stored data survives but the client's
 * channel breaks. The tests use it to show that AS_GetRecords reconnects and retries, while
 * AS_ApplyUpdates, EjecutarSQL and Generic fail with an inactivity-timeout message instead.
 */
using AppServer;
using KNmAbempBD;
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceModel;
using Xunit;

namespace KNmAbempBD.Tests
{
    /// <summary>
    /// Cada prueba hospeda el stand-in en un puerto libre y usa KNmAbemp como su cliente COM
    /// </summary>
    public class KNmAbempTests : IDisposable
    {
        /// <summary>
        /// One service object is kept across restarts, so packets and commands stored before
        /// ReiniciaServidor are still there afterwards.
        /// </summary>
        private readonly AppServerService servicio = new AppServerService();
        private readonly int puerto;
        private ServiceHost host;
        private readonly KNmAbemp abemp = new KNmAbemp();
        private object ownerData = null;

        public KNmAbempTests()
        {
            // Port 0 lets the system pick a free port, and the listener is stopped so the service
            // host can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            puerto = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            host = servicio.Open(puerto);
            abemp.Set_Appserver("127.0.0.1", puerto.ToString());
            // The login is asserted here so every test starts with a logged-in client.
            Assert.Equal(0, abemp.ProgramLogin(new object[] { "ana", "secreta", "Nomina", "PC1", "", "" }, out _, out _));
        }

        public void Dispose()
        {
            // Abort drops the host at once without waiting for open connections to close.
            host.Abort();
        }

        private void ReiniciaServidor()
        {
            host.Close();
            host = servicio.Open(puerto);
        }

        private object GetRecords(string provider)
        {
            // DBNull.Value is passed as the parameters, as the COM client does when it has none.
            object parametros = DBNull.Value;
            return abemp.AS_GetRecords(provider, -1, out _, 0, null, ref parametros, ref ownerData);
        }

        [Fact]
        public void ProgramLogin_DevuelveResultadoYError()
        {
            Assert.Equal(0, abemp.ProgramLogin(new object[] { "ana", "secreta", "Nomina", "PC1", "", "" }, out object datos, out string error));
            Assert.Equal(new object[] { "ana", "Nomina" }, (object[])datos);
            Assert.Equal("", error);

            Assert.Equal(1, abemp.ProgramLogin(new object[] { "ana", "", "Nomina", "PC1", "", "" }, out datos, out error));
            Assert.Equal("Usuario o contraseña vacios", error);
        }

        [Fact]
        public void AS_ApplyUpdates_AS_GetRecords_DevuelvenElPaquete()
        {
            // The server returns null here, and the client hands it back as DBNull.Value.
            Assert.Equal(DBNull.Value, abemp.AS_ApplyUpdates("Empleados", new byte[] { 1, 2, 3 }, 0, out int errores, ref ownerData));
            Assert.Equal(0, errores);

            object parametros = DBNull.Value;
            Assert.Equal(new byte[] { 1, 2, 3 }, abemp.AS_GetRecords("Empleados", -1, out int registros, 0, null, ref parametros, ref ownerData));
            Assert.Equal(1, registros);
            // Parameters sent as DBNull come back as an empty string.
            Assert.Equal("", parametros);

            // Tras un timeout la actualizacion no se reenvia, pues pudo aplicarse ya
            ReiniciaServidor();
            // After the restart the update fails rather than being resent, and the error carries
            // the timeout text.
            var ex = Assert.Throws<COMException>(() => abemp.AS_ApplyUpdates("Empleados", new byte[] { 5 }, 0, out _, ref ownerData));
            Assert.Contains("El tiempo de inactividad ha sido superado", ex.Message);
        }

        [Fact]
        public void AS_Execute_AS_GetParams_DevuelveElComando()
        {
            object parametros = "1";
            abemp.AS_Execute("Cargos", "DELETE FROM CARGOS", ref parametros, ref ownerData);
            Assert.Equal("DELETE FROM CARGOS", abemp.AS_GetParams("Cargos", ref ownerData));
        }

        [Fact]
        public void AS_DataRequest_EnviaDBNullYArreglos()
        {
            // DBNull gives "", and the array comes back as its elements joined with commas.
            Assert.Equal("", abemp.AS_DataRequest("Cargos", DBNull.Value));
            Assert.Equal("a,2,c", abemp.AS_DataRequest("Cargos", new object[] { "a", 2, "c" }));
        }

        [Fact]
        public void AS_RowRequest_DevuelveLaFila()
        {
            Assert.Equal(new byte[] { 7, 8 }, abemp.AS_RowRequest("Cargos", new byte[] { 7, 8 }, 1, ref ownerData));
        }

        [Fact]
        public void AS_GetProviderNames_ListaLosProviders()
        {
            abemp.AS_ApplyUpdates("Empleados", new byte[] { 1 }, 0, out _, ref ownerData);
            abemp.AS_ApplyUpdates("Cargos", new byte[] { 2 }, 0, out _, ref ownerData);
            // The server lists the keys of its stored packets, joined by commas.
            Assert.Equal("Empleados,Cargos", abemp.AS_GetProviderNames());
        }

        [Fact]
        public void Generic_DevuelveLaSalida()
        {
            // The server returns the input length (3) and the elements in reverse order.
            Assert.Equal(3, abemp.Generic(new object[] { "a", 2, "c" }, out object salida));
            Assert.Equal(new object[] { "c", 2, "a" }, (object[])salida);
        }

        [Fact]
        public void BuscarFechaServidor_DevuelveLaFecha()
        {
            // The window allows a one-minute difference in either direction between the server and
            // local clocks.
            Assert.InRange(abemp.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void ActualizarSalidas_BuscarPathProgramaArreglo_DevuelveLosPaths()
        {
            abemp.ActualizarSalidas("NOM01");
            abemp.BuscarPathProgramaArreglo(new object[] { "NOM01", "NOM02" }, "/p", "A", "ana", out object paths);
            // Only NOM01 was registered, so it maps to "NOM01.exe /p" and NOM02 maps to "".
            Assert.Equal(new object[] { "NOM01.exe /p", "" }, (object[])paths);
        }

        [Fact]
        public void GenerarRMT_DevuelveElResultado()
        {
            // All seven fields are non-empty, so the result is 0; fewer than seven fields or any
            // empty field gives 1.
            Assert.Equal(0, abemp.GenerarRMT(new object[] { "1", "T", "ana", "A", "Ana", 5, "fin" }));
        }

        [Fact]
        public void AsignaEmpresa_EjecutarSQL_UsaLaEmpresa()
        {
            abemp.AsignaEmpresa(new object[] { "01" });
            Assert.Equal(0, abemp.EjecutarSQL(new object[] { "SP_ASISTENCIA", 5, "x" }, out object salida, out string error));
            // The output is the company set above, the procedure name, and the count of remaining
            // values (3 − 1 = 2).
            Assert.Equal(new object[] { "01", "SP_ASISTENCIA", 2 }, (object[])salida);
            Assert.Equal("", error);

            ReiniciaServidor();
            var ex = Assert.Throws<COMException>(() => abemp.EjecutarSQL(new object[] { "SP_ASISTENCIA" }, out _, out _));
            Assert.Contains("El tiempo de inactividad ha sido superado", ex.Message);
        }

        [Fact]
        public void FaultDelServidor_LlegaComoCOMException()
        {
            var ex = Assert.Throws<COMException>(() => GetRecords("Nada"));
            // The server fault's message reaches the COM caller unchanged.
            Assert.Equal("No hay datos para el provider Nada", ex.Message);
        }

        [Fact]
        public void CaidaDelServidor_ReconectaYReintentaSoloDondeCorresponde()
        {
            abemp.AS_ApplyUpdates("Empleados", new byte[] { 9 }, 0, out _, ref ownerData);

            ReiniciaServidor();
            // AS_GetRecords reconnects and retries, and it finds the packet because the service
            // object survived the restart.
            Assert.Equal(new byte[] { 9 }, GetRecords("Empleados"));

            ReiniciaServidor();
            // Generic is not retried after the restart and surfaces the timeout text.
            var ex = Assert.Throws<COMException>(() => abemp.Generic(new object[] { "a" }, out _));
            Assert.Contains("El tiempo de inactividad ha sido superado", ex.Message);
        }

        [Fact]
        public void Dispose_CierraElCanal()
        {
            abemp.Dispose();
            // After Dispose the channel is closed, so any call throws COMException.
            Assert.Throws<COMException>(() => abemp.BuscarFechaServidor());
        }
    }
}
