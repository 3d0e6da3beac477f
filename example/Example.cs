/*
 * Drives the KNmAbemp COM client against the application server named by the first two arguments.
 * It logs in with the user and password from the next two arguments, and only when ProgramLogin
 * returns 0 does it go on. It then selects company "01", sends a byte packet to provider
 * "Empleados", reads it back, and prints the provider list and the server date.
 */
using KNmAbempBD;
using System;
using System.Runtime.InteropServices;

namespace Example
{
    /// <summary>
    /// Hace la parte del cliente COM: Example.exe host port usuario contraseña
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var abemp = new KNmAbemp();
            try
            {
                abemp.Set_Appserver(args[0], args[1]);
                // The six login values are user, password, program name, machine name and two
                // empty strings.
                var resul = abemp.ProgramLogin(new object[] { args[2], args[3], "Example", Environment.MachineName, "", "" }, out object datos, out string error);
                Console.WriteLine("ProgramLogin: " + resul + " error: '" + error + "'");
                if (resul == 0)
                {
                    abemp.AsignaEmpresa(new object[] { "01" });
                    object ownerData = null;
                    object paquete = new byte[] { 1, 2, 3, 4 };
                    abemp.AS_ApplyUpdates("Empleados", paquete, 0, out int errores, ref ownerData);
                    Console.WriteLine("AS_ApplyUpdates Empleados: " + BitConverter.ToString((byte[])paquete) + " errores: " + errores);
                    object parametros = DBNull.Value;
                    var leido = abemp.AS_GetRecords("Empleados", -1, out int registros, 0, "", ref parametros, ref ownerData);
                    // The cast assumes AS_GetRecords returns the byte array that AS_ApplyUpdates
                    // stored.
                    Console.WriteLine("AS_GetRecords Empleados: " + BitConverter.ToString((byte[])leido) + " registros: " + registros);
                    Console.WriteLine("AS_GetProviderNames: " + abemp.AS_GetProviderNames());
                    Console.WriteLine("BuscarFechaServidor: " + abemp.BuscarFechaServidor());
                }
            }
            catch (COMException ex)
            {
                Console.WriteLine("COMException: " + ex.Message);
            }
            // This line is also reached after a COMException, because the catch swallows it; once
            // disposed, further calls throw COMException.
            abemp.Dispose();
        }
    }
}
