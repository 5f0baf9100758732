/*
 * Checks model and data-access helpers without a window or database. It covers caching in the
 * factory, property lists built from an interface hierarchy, dependency validation, ordered
 * parameter collections, the mapping of IVA codes to conditions, and the text of SQL operators.
 */
using NotaDeEntrega.DA;
using NotaDeEntrega.DA.Helpers;
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using System;
using System.ComponentModel;
using System.Linq;
using Xunit;

namespace NotaDeEntrega.Tests
{
    public class ModelTests
    {
        [Fact]
        public void SqlFactoryDAGuardaUnaInstanciaPorClase()
        {
            var Primera = SqlFactoryDA.getGuardarDA("uno");

            // getGuardarDA returns the same object whatever its argument. The historic and
            // template accessors give different objects for the same argument.
            Assert.Same(Primera, SqlFactoryDA.getGuardarDA("otro"));
            Assert.NotSame(SqlFactoryDA.getHistoricoDA("uno"), SqlFactoryDA.getPlantillaDA("uno"));
        }

        [Fact]
        public void InterfaceListSumaLasPropiedadesDeLasInterfacesBaseOrdenadas()
        {
            var Columnas = new InterfaceList<ICarpeta>(new ICarpeta[] { new Carpeta() }).GetItemProperties(null)
                .Cast<PropertyDescriptor>().Select(x => x.Name);

            // Names come out sorted and include the properties ICarpeta inherits from its base
            // interfaces.
            Assert.Equal(new[] { "CuitCliente", "Destinacion", "Fecha", "Referencia", "TableName" }, Columnas);
        }

        [Fact]
        public void NotaGenericaDIExigeSusCuatroDependencias()
        {
            var Carpeta = new Carpeta();
            var Nota = new NotaGenericaDI { ClienteImpl = new Cliente(), CarpetaImpl = Carpeta, LocalReport = "r.rdlc" };

            // Three of the four dependencies are set, so Validate throws until
            // ParamsCargaManualImpl is given. After that, MakeCarpeta returns the CarpetaImpl
            // object itself.
            Assert.Throws<ArgumentNullException>(() => Nota.Validate());
            Nota.ParamsCargaManualImpl = new ParamsCargaManualPrueba();
            Nota.Validate();
            Assert.Same(Carpeta, Nota.MakeCarpeta());
        }

        private class ParamsCargaManualPrueba : ParamsCargaManualBase
        {
        }

        [Fact]
        public void ParamCollectionAgregaEnOrden()
        {
            var Coleccion = new ParamCollection<ReportParam>();
            Coleccion.Add("A", 1);
            Coleccion.Add("A", "dos");

            // Adding the same name twice keeps both entries, in insertion order.
            Assert.Equal(new object[] { 1, "dos" }, Coleccion.Params.Select(x => x.Value));
        }

        /// <summary>
        /// A lowercase code is accepted, as n shows, and a blank code gives Desconocido. Any other
        /// code is appended after Desconocido and a colon.
        /// </summary>
        [Theory]
        [InlineData("S", "Responsable Inscripto")]
        [InlineData("n", "No Responsable Inscripto")]
        [InlineData("M", "Monotributista")]
        [InlineData(" ", "Desconocido")]
        [InlineData("x", "Desconocido: x")]
        public void CondicionIVASaleDelCodigo(string Codigo, string Condicion)
        {
            Assert.Equal(Condicion, new ClienteRestApi { IvaInscriptoMaria = Codigo }.CondicionIVA);
        }

        [Fact]
        public void ToDescriptionStringDaElOperador()
        {
            Assert.Equal("<=", SqlComparision.LesserThanOrEqualTo.ToDescriptionString());
            Assert.Equal("OR", SqlClauseSeparator.OR.ToDescriptionString());
        }
    }
}
