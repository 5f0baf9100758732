/*
 * Static data-access entry points that pair ReflectiveQueryCreator with Dapper against one SQL
 * Server database. ConnectionString must be assigned before any call. Every method opens its own
 * connection from it unless a ForceConnectionString is given. Reads come back through
 * DapperWrapper as new instances of the sample entity's type. Writes use Dapper's Execute and
 * return its affected-row count. Upsert decides between Insert and Update by first querying with
 * the same conditions.
 */
using Dapper;
using NotaDeEntrega.DA.Helpers;
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Interfaces;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace NotaDeEntrega.DA.ReflectiveDA
{
    public class RemitoDA
    {
        public static string ConnectionString;

        public static IEnumerable<T> Get<T>(T Entity) where T : IReflectiveEntity
        {
            var Q = ReflectiveQueryCreator.Select(Entity);

            var res = DapperWrapper.Query(Q.QueryString, ConnectionString);

            return DapperWrapper.MapEntity<T>(Entity, res);
        }

        public static IEnumerable<T> Get<T>(T Entity, params SqlParam[] WhereParameters) where T : IReflectiveEntity
        {
            var Q = ReflectiveQueryCreator.Select(Entity, WhereParameters);

            // Q.Parameters must be passed here, since the WHERE text refers to numbered @Name_n
            // placeholders that are bound only there.
            var res = DapperWrapper.Query(Q.QueryString, ConnectionString, Q.Parameters);

            return DapperWrapper.MapEntity<T>(Entity, res);
        }

        public static IEnumerable<T> Get<T>(T Entity, int? Top = null) where T : IReflectiveEntity
        {
            Query Q;

            if (Top == null)
                Q = ReflectiveQueryCreator.Select(Entity);
            else
                Q = ReflectiveQueryCreator.SelectTop(Entity, Top.Value);

            // No parameters are needed because this path builds no WHERE clause.
            var res = DapperWrapper.Query(Q.QueryString, ConnectionString);

            return DapperWrapper.MapEntity<T>(Entity, res);
        }

        public static IEnumerable<T> Get<T>(T Entity, int? Top = null, params SqlParam[] WhereParameters) where T : IReflectiveEntity
        {
            Query Q;

            if (Top == null)
                Q = ReflectiveQueryCreator.Select(Entity, WhereParameters);
            else
                Q = ReflectiveQueryCreator.SelectTop(Entity, Top.Value, WhereParameters);

            // Both branches append the same WHERE clause, so the parameters are passed whichever
            // statement was built.
            var res = DapperWrapper.Query(Q.QueryString, ConnectionString, Q.Parameters);

            return DapperWrapper.MapEntity<T>(Entity, res);
        }

        public static int Insert(IReflectiveEntity Entity)
        {
            var Q = ReflectiveQueryCreator.Insert(Entity);

            using (var conn = new SqlConnection(ConnectionString))
            {
                // Returns the number of rows the INSERT affected, as reported by Dapper.
                return conn.Execute(Q.QueryString, Q.Parameters);
            }
        }

        public static int Update(IReflectiveEntity Entity, params SqlParam[] WhereParams)
        {
            var Q = ReflectiveQueryCreator.Update(Entity, WhereParams);

            using (var conn = new SqlConnection(ConnectionString))
            {
                return conn.Execute(Q.QueryString, Q.Parameters);
            }
        }

        /// <summary>
        /// The same EqualityParams serve as the existence check and as the UPDATE's WHERE, so they
        /// should pick out the target row. At least one is needed, since AppendWhere relies on the
        /// last one.
        /// </summary>
        public static int Upsert<T>(T Entity, params SqlParam[] EqualityParams) where T : IReflectiveEntity
        {
            var qry = Get(Entity, EqualityParams);

            // MapEntity returns a filled list, so Any() does not run the query again.
            if (qry == null || !qry.Any())
                return Insert(Entity);

            return Update(Entity, EqualityParams);
        }

        public static void RunScript(string ScriptText, string ForceConnectionString = null)
        {
            using (var conn = new SqlConnection(ForceConnectionString ?? ConnectionString))
            {
                // ScriptText is executed as a single command with no parameters.
                conn.Execute(ScriptText);
            }
        }

        public static IEnumerable<T> Raw<T>(T Entity, string QueryString, string ForceConnectionString = null)
        {
            // Columns are matched to the entity's properties by name, as in MapEntity.
            var Q = DapperWrapper.Query(QueryString, ForceConnectionString ?? ConnectionString);

            return DapperWrapper.MapEntity<T>(Entity, Q);
        }

        public static IEnumerable<dynamic> Raw(string QueryString, string ForceConnectionString = null)
        {
            // Returns Dapper's dynamic rows without mapping; each can be read by column name.
            return DapperWrapper.Query(QueryString, ForceConnectionString ?? ConnectionString);
        }
    }
}
