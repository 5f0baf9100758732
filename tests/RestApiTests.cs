/*
 * Calls the PostMaria and Sintia clients that GlobalRestApi holds. The tests check merged results,
 * token renewal, error reporting and failed logins. The constructor calls Init before each test,
 * which logs in to both services.
 */
using NotaDeEntrega.DA.REST;
using NotaDeEntrega.Model.Entities;
using System;
using System.Linq;
using System.Net;
using System.Threading;
using Xunit;

namespace NotaDeEntrega.Tests
{
    /// <summary>
    /// Against the PostMaria and Sintia stand-ins that tests/run starts with tests/Datos, whose
    /// tokens last 3 seconds.
    /// </summary>
    public class RestApiTests
    {
        private const string PostMariaUrl = "http://127.0.0.1:15080";
        private const string SintiaUrl = "http://127.0.0.1:15081";
        private static readonly string[] Cuits = { "20111111112", "20222222223" };

        public RestApiTests()
        {
            GlobalRestApi.Init("prueba", "clave", "prueba", "clave", PostMariaUrl, SintiaUrl);
        }

        /// <summary>
        /// Returns the Destinacion of each carpeta in a fixed range, or null when GetCarpetas
        /// returns null; Error carries the service's message.
        /// </summary>
        private static string[] GetMarzo(string[] CuitsDespa, out string Error)
        {
            return GlobalRestApi.PostMaria.GetCarpetas<CarpetaRestApi>(CuitsDespa, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), out Error)?
                .Select(x => x.Destinacion).ToArray();
        }

        [Fact]
        public void GetCarpetasJuntaLosCuitsYFiltraPorFecha()
        {
            // Both CUITs are sent in one call and their carpetas come back merged, with an empty
            // Error on success.
            var Destinaciones = GetMarzo(Cuits, out string Error);

            Assert.Equal("", Error);
            Assert.Equal(new[] { "24001IC04000001A", "24001IC04000002B" }, Destinaciones);
        }

        [Fact]
        public void UnTokenVencidoEntraDeNuevoYReintenta()
        {
            // Waiting past the three-second token life makes the next calls find the token
            // expired. They must log in again and retry instead of failing.
            Thread.Sleep(3500);

            Assert.Equal(2, GetMarzo(Cuits, out string Error).Length);
            Assert.Equal(2, GlobalRestApi.Sintia.GetClientes<ClienteRestApi>().Count);
        }

        [Fact]
        public void UnCuitMalFormadoDaNullYElErrorDelServicio()
        {
            // One malformed CUIT fails the whole call, so the result is null rather than the valid
            // CUIT's rows.
            Assert.Null(GetMarzo(new[] { "20111111112", "20-1" }, out string Error));
            Assert.StartsWith("BadRequest, error: ", Error);
        }

        [Fact]
        public void InitFallaConCredencialesErroneas()
        {
            // A wrong password for either service makes Init throw.
            Assert.Throws<WebException>(() => GlobalRestApi.Init("prueba", "mala", "prueba", "clave", PostMariaUrl, SintiaUrl));
            Assert.Throws<WebException>(() => GlobalRestApi.Init("prueba", "clave", "prueba", "mala", PostMariaUrl, SintiaUrl));
        }

        [Fact]
        public void GetClientesDerivaLaCondicionIVA()
        {
            var Clientes = GlobalRestApi.Sintia.GetClientes<ClienteRestApi>();

            Assert.Equal(new[] { "Responsable Inscripto", "Monotributista" }, Clientes.Select(x => x.CondicionIVA));
            Assert.Equal("Córdoba", Clientes[1].Localidad);
        }
    }
}
