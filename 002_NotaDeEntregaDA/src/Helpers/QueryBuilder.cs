/*
 * Builds plain SELECT statements by concatenating a table name and, optionally, a comma-separated
 * field list supplied by the caller.
 */
namespace NotaDeEntrega.DA.Helpers
{
    // ReflectiveQueryCreator es usado en los métodos Upsert.
    public static class QueryBuilder
    {
        public static string Select(string TableName)
        {
            return "SELECT * FROM " + TableName;
        }
        public static string Select(string TableName, string Fields)
        {
            return "SELECT " + Fields + " FROM " + TableName;
        }
    }
}
