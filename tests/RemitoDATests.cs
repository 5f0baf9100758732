/*
 * Runs RemitoDA against SQL Server on the Prueba table: reads, writes, upserts, raw queries and
 * server errors. The constructor runs before every test and rebuilds the table, so tests share no
 * rows. Parallel runs are disabled because all tests use one table.
 */
using NotaDeEntrega.DA.DA;
using NotaDeEntrega.DA.Helpers;
using NotaDeEntrega.DA.ReflectiveDA;
using NotaDeEntrega.Model.Entities;
using System;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NotaDeEntrega.Tests
{
    /// <summary>
    /// Against the SQL Server stand-in that tests/run starts; each test begins with an empty
    /// [dbo].[Prueba].
    /// </summary>
    public class RemitoDATests
    {
        public RemitoDATests()
        {
            // Conectar must run first, because its ConnectionString is what RemitoDA is given on
            // the next line.
            DataAccessHandler.Conectar("INTERNOS");
            RemitoDA.ConnectionString = DataAccessHandler.ConnectionString;
            // Dropping before creating leaves an empty table with the columns that CreateTable
            // derives from Prueba.
            RemitoDA.RunScript("DROP TABLE IF EXISTS [dbo].[Prueba]; " + ReflectiveQueryCreator.CreateTable(new Prueba()).QueryString);
        }

        [Fact]
        public void InsertYGetConWhereYTop()
        {
            foreach (var Numero in new[] { 1, 2, 3 })
                Assert.Equal(1, RemitoDA.Insert(new Prueba { Nombre = "fila " + Numero, Numero = Numero }));

            // The values are sorted before comparing, because a SELECT without ORDER BY fixes no
            // row order.
            Assert.Equal(new[] { 1, 2, 3 }, RemitoDA.Get(new Prueba()).Select(x => x.Numero).OrderBy(x => x));
            Assert.Equal(new[] { "fila 2" }, RemitoDA.Get(new Prueba(), new SqlParam("Numero", 2)).Select(x => x.Nombre));
            // Conditions without a separator are joined with AND, so only Numero 2 is both above 1
            // and below 3.
            Assert.Equal(new[] { "fila 2" }, RemitoDA.Get(new Prueba(), new SqlParam("Numero", 1, SqlComparision.GreaterThan),
                new SqlParam("Numero", 3, SqlComparision.LesserThan)).Select(x => x.Nombre));
            Assert.Equal(2, RemitoDA.Get(new Prueba(), 2).Count());
            // A null count adds no TOP. Like turns ila into %ila%, which matches all three names.
            Assert.Equal(3, RemitoDA.Get(new Prueba(), (int?)null, new SqlParam("Nombre", "ila", SqlComparision.Like)).Count());
            // TOP 1 cuts the two rows above 1 down to one.
            Assert.Single(RemitoDA.Get(new Prueba(), 1, new SqlParam("Numero", 1, SqlComparision.GreaterThan)));
        }

        [Fact]
        public void UpsertInsertaYDespuesActualiza()
        {
            var Clave = new SqlParam("Nombre", "clave");

            RemitoDA.Upsert(new Prueba { Nombre = "clave", Numero = 1 }, Clave);
            // The first Upsert finds no row with Nombre clave and inserts one. The second finds
            // that row and updates Numero to 2, leaving a single row.
            RemitoDA.Upsert(new Prueba { Nombre = "clave", Numero = 2 }, Clave);

            Assert.Equal(2, RemitoDA.Get(new Prueba()).Single().Numero);
            Assert.Equal(1, RemitoDA.Update(new Prueba { Nombre = "clave", Numero = 5 }, Clave));
            Assert.Equal(5, RemitoDA.Get(new Prueba(), Clave).Single().Numero);
            // Update can rewrite the key column itself: the row found by Nombre clave ends up with
            // Nombre nueva.
            RemitoDA.Update(new Prueba { Nombre = "nueva", Numero = 6 }, Clave);
            Assert.Equal("nueva", RemitoDA.Get(new Prueba()).Single().Nombre);
        }

        [Fact]
        public void RunScriptYRawMapeanSoloLasColumnasQueHay()
        {
            RemitoDA.RunScript("INSERT INTO [dbo].[Prueba] (Nombre, Numero, Fecha) VALUES ('a', 1, '2024-03-01'); INSERT INTO [dbo].[Prueba] (Nombre, Numero) VALUES ('b', 2)");

            var Completa = RemitoDA.Raw(new Prueba(), "SELECT * FROM [dbo].[Prueba] WHERE Nombre = 'a'").Single();
            Assert.Equal(new DateTime(2024, 3, 1), Completa.Fecha);

            var SinFecha = RemitoDA.Raw(new Prueba(), "SELECT Nombre, Numero FROM [dbo].[Prueba] WHERE Numero = 2").Single();
            // Raw sets only the columns the query returns, so Fecha keeps its default value.
            Assert.Equal(default(DateTime), SinFecha.Fecha);
            Assert.Equal(2, RemitoDA.Raw("SELECT Nombre FROM [dbo].[Prueba]").Count());
        }

        [Fact]
        public void UnErrorDelServidorLlegaComoSqlException()
        {
            // ToList reads the results inside the lambda, so an error raised while reading is also
            // caught by Assert.Throws.
            var Ex = Assert.Throws<SqlException>(() => RemitoDA.Raw("SELECT * FROM [dbo].[NoExiste]").ToList());

            Assert.Equal(50000, Ex.Number);
            Assert.Contains("NoExiste", Ex.Errors[0].Message);
        }

        [Fact]
        public void ConectarFallaSinServidor()
        {
            Assert.Throws<SqlException>(() => DataAccessHandler.Conectar("SIN_SERVIDOR"));
        }
    }
}
