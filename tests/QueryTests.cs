/*
 * Checks the SQL text and parameters that ReflectiveQueryCreator and QueryBuilder build, without a
 * database. Columns come from the Selectable or Insertable attributes, the table comes from
 * TableName, and each where condition adds a numbered parameter.
 */
using NotaDeEntrega.DA.Helpers;
using NotaDeEntrega.Model.Entities;
using Xunit;

namespace NotaDeEntrega.Tests
{
    public class QueryTests
    {
        [Fact]
        public void SelectLeeLasColumnasSelectableOTodas()
        {
            Assert.Equal("SELECT Nombre, Numero FROM [dbo].[Prueba]", ReflectiveQueryCreator.Select(new Prueba()).QueryString);
            // The expected text shows that Carpeta has no Selectable property, so the select list
            // falls back to *.
            Assert.Equal("SELECT * FROM [dbo].[CaratulaRemito]", ReflectiveQueryCreator.Select(new Carpeta()).QueryString);
            Assert.Equal("SELECT TOP 5 Nombre, Numero FROM [dbo].[Prueba]", ReflectiveQueryCreator.SelectTop(new Prueba(), 5).QueryString);
            Assert.Equal("SELECT TOP 7 * FROM [dbo].[CaratulaRemito] ", ReflectiveQueryCreator.SelectTop(new Carpeta(), 7).QueryString);
            Assert.Equal("SELECT * FROM T", QueryBuilder.Select("T"));
            Assert.Equal("SELECT a, b FROM T", QueryBuilder.Select("T", "a, b"));
        }

        [Fact]
        public void WhereUneConAndYOrYEnvuelveLikeEnPorcientos()
        {
            // The OR on the first condition is the word that joins it to the next one. Each
            // parameter takes its position as a suffix, giving Numero_0 and Nombre_1. Like wraps
            // ab as %ab%.
            var Q = ReflectiveQueryCreator.Select(new Prueba(),
                new SqlParam("Numero", 3, SqlComparision.GreaterThanOrEqualTo, SqlClauseSeparator.OR),
                new SqlParam("Nombre", "ab", SqlComparision.Like));

            Assert.Equal("SELECT Nombre, Numero FROM [dbo].[Prueba] WHERE (Numero >= @Numero_0) OR (Nombre LIKE @Nombre_1)", Q.QueryString);
            Assert.Equal(3, Q.Parameters.Get<object>("Numero_0"));
            Assert.Equal("%ab%", Q.Parameters.Get<object>("Nombre_1"));

            var Top = ReflectiveQueryCreator.SelectTop(new Prueba(), 2, new SqlParam("Nombre", "x", SqlComparision.NotEqual, SqlClauseSeparator.OR));
            // With a single condition the OR has nothing to join, so it is left out.
            Assert.Equal("SELECT TOP 2 Nombre, Numero FROM [dbo].[Prueba] WHERE (Nombre <> @Nombre_0)", Top.QueryString);
        }

        [Fact]
        public void InsertYUpdateEscribenLasColumnasInsertable()
        {
            var Entidad = new Prueba { Nombre = "n", Numero = 4 };

            var Insert = ReflectiveQueryCreator.Insert(Entidad);
            Assert.Equal("INSERT INTO [dbo].[Prueba] (Nombre, Numero) VALUES (@Nombre, @Numero)", Insert.QueryString);
            Assert.Equal("n", Insert.Parameters.Get<object>("Nombre"));

            var Update = ReflectiveQueryCreator.Update(Entidad, new SqlParam("Nombre", "viejo"));
            // SET uses the bare property names, and the where suffix counts those names first.
            // Nombre and Numero take places 0 and 1, so the condition gets Nombre_2 and does not
            // clash with the new Nombre.
            Assert.Equal("UPDATE [dbo].[Prueba] SET Nombre = @Nombre, Numero = @Numero WHERE (Nombre = @Nombre_2)", Update.QueryString);
            Assert.Equal(4, Update.Parameters.Get<object>("Numero"));
            Assert.Equal("n", Update.Parameters.Get<object>("Nombre"));
            Assert.Equal("viejo", Update.Parameters.Get<object>("Nombre_2"));
        }

        [Fact]
        public void CreateTableDaUnTipoSqlPorPropiedad()
        {
            // Each property maps by its CLR type: string to NVARCHAR(1000), int to INT, DateTime
            // to DATETIME, and decimal? to DECIMAL(18, 4).
            Assert.Equal("CREATE TABLE [dbo].[Prueba] ([Nombre] [NVARCHAR](1000), [Numero] [INT], [Fecha] [DATETIME], [Importe] [DECIMAL](18, 4))",
                ReflectiveQueryCreator.CreateTable(new Prueba()).QueryString);
            // Passing an attribute limits the columns to the properties marked with it.
            Assert.Equal("CREATE TABLE [dbo].[Prueba] ([Nombre] [NVARCHAR](1000), [Numero] [INT])",
                ReflectiveQueryCreator.CreateTable(new Prueba(), new NotaDeEntrega.Model.Otros.Insertable()).QueryString);
        }
    }
}
