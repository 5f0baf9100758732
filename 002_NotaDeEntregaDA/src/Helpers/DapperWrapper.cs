/*
 * Runs SQL against SQL Server through Dapper and turns the dynamic rows it returns into typed
 * entities. Each Query call opens its own SqlConnection and asks Dapper for buffered results.
 * MapEntity then walks those rows. For each row it creates a new instance of the sample entity's
 * runtime type and copies every column whose name matches a public property.
 */
using Dapper;
using NotaDeEntrega.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace NotaDeEntrega.DA.Helpers
{
    // Wrapper para la clase Dapper (https://code.google.com/p/dapper-dot-net/) 
    public class DapperWrapper
    {
        /// <summary>
        /// Entity is used only as a template. Its runtime type, not T, decides which class is
        /// created and which properties are filled.
        /// </summary>
        public static IEnumerable<T> MapEntity<T>(T Entity, dynamic DapperResult)
        {
            var T_List = new List<T>();

            var Props = Entity.GetType().GetProperties();

            foreach (dynamic row in DapperResult)
            {
                // Needs a public parameterless constructor on the entity's runtime type.
                var newEntity = (T)Activator.CreateInstance(Entity.GetType());

                foreach (var thisProp in Props)
                {
                    var dictRow = (IDictionary<string, object>)row;

                    var dynVal = dictRow[thisProp.Name];

                    // Null values are skipped, so the property keeps whatever the constructor gave
                    // it.
                    if (dynVal != null)
                    {
                        // The raw database value goes through EntitiesHelper.ChangeType with the
                        // property's type before SetValue assigns it.
                        var thisVal = EntitiesHelper.ChangeType(dynVal, thisProp.PropertyType);
                        thisProp.SetValue(newEntity, thisVal, null);
                    }
                }

                T_List.Add(newEntity);
            }

            return T_List;
        }


        public static IEnumerable<dynamic> Query(string QueryString, string ConnectionString)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // buffered: true makes Dapper read every row into a list before returning. That is
                // what lets the result be used after the using block disposes the connection.
                return connection.Query(QueryString, buffered: true);
            }
        }

        public static IEnumerable<dynamic> Query(string QueryString, string ConnectionString, DynamicParameters Params)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // Values for the @ placeholders in QueryString are bound by name from Params.
                return connection.Query(QueryString, param: Params, buffered: true);
            }
        }
    }
}
