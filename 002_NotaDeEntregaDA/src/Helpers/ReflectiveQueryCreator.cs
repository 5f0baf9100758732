/*
 * Generates SQL Server statements from an entity's properties by reflection, picking columns by
 * marker attributes. Selectable properties feed SELECT and Insertable ones feed both INSERT and
 * UPDATE. CREATE TABLE uses every property but TableName, or only those carrying a given
 * attribute. Each builder returns a Query holding the text and, for INSERT, UPDATE and WHERE
 * values, named parameters. The overloads that take SqlParam values first build the bare
 * statement, then call AppendWhere to add conditions at the end. Column lists are built by
 * appending "name, " for each item and then cutting the last two characters.
 */
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace NotaDeEntrega.DA.Helpers
{
    public class ReflectiveQueryCreator
    {
        public static Query Select(IReflectiveEntity Entity)
        {
            var SelectableProps = Entity.GetType().GetProperties().Where(x => Attribute.IsDefined(x, typeof(Selectable)));

            // The fallback keeps PropComma from getting an empty list, which would cut two
            // characters off "SELECT " itself.
            if (!SelectableProps.Any())
                return new Query() { QueryString = "SELECT * FROM " + Entity.TableName };

            var QueryString = "SELECT ";

            // For Selectable properties Id and Fecha this gives "SELECT Id, Fecha", and the next
            // lines add " FROM " plus the table.
            QueryString = PropComma(SelectableProps.Select(x => x.Name), QueryString);

            QueryString += " ";

            QueryString += "FROM " + Entity.TableName;

            return new Query() { QueryString = QueryString };
        }

        public static Query Select(IReflectiveEntity Entity, params SqlParam[] Params)
        {
            var Q = Select(Entity);
            AppendWhere(Q, Params);

            return Q;
        }

        /// <summary>
        /// Picks columns the same way as Select but puts TOP n right after SELECT. For example, Top
        /// 50 gives "SELECT TOP 50 Id, Fecha FROM table".
        /// </summary>
        public static Query SelectTop(IReflectiveEntity Entity, int Top = 1000)
        {
            var SelectableProps = Entity.GetType().GetProperties().Where(x => Attribute.IsDefined(x, typeof(Selectable)));

            if (!SelectableProps.Any())
                return new Query() { QueryString = "SELECT TOP " + Top + " * FROM " + Entity.TableName + " " };

            var QueryString = "SELECT TOP " + Top + " ";

            QueryString = PropComma(SelectableProps.Select(x => x.Name), QueryString);

            QueryString += " ";

            QueryString += "FROM " + Entity.TableName;

            return new Query() { QueryString = QueryString };
        }

        public static Query SelectTop(IReflectiveEntity Entity, int Top = 1000, params SqlParam[] Params)
        {
            var Query = SelectTop(Entity, Top);
            AppendWhere(Query, Params);

            return Query;
        }

        public static Query Insert(IReflectiveEntity Entity)
        {
            // Insertable marks the columns written by both Insert and Update.
            var InsertableProps = Entity.GetType().GetProperties().Where(x => Attribute.IsDefined(x, typeof(Insertable)));

            var Q = new Query();

            Q.QueryString = "INSERT INTO " + Entity.TableName + " (";

            Q.QueryString = PropComma(InsertableProps.Select(x => x.Name), Q.QueryString);

            Q.QueryString += ") VALUES (";

            foreach (var Prop in InsertableProps)
            {
                Q.QueryString += "@" + Prop.Name + ", ";

                // Each column gets a parameter with the same name, so @Name in VALUES binds to the
                // property's current value.
                Q.Parameters.Add(name: Prop.Name, value: Prop.GetValue(Entity, null));
            }

            // Cuts the trailing ", " left by the loop. For example, Id and Fecha give "INSERT INTO
            // T (Id, Fecha) VALUES (@Id, @Fecha)".
            Q.QueryString = Q.QueryString.Substring(0, Q.QueryString.Length - 2) + ")";

            return Q;
        }

        public static Query Update(IReflectiveEntity Entity, params SqlParam[] Params)
        {
            // The SET parameters are added before the WHERE ones, so WHERE names are numbered
            // after them. With two SET columns, a condition on Id becomes @Id_2, separate from the
            // @Id that SET uses.
            var Q = Update(Entity);
            AppendWhere(Q, Params);

            return Q;
        }

        public static Query Update(IReflectiveEntity Entity)
        {
            var InsertableProps = Entity.GetType().GetProperties().Where(x => Attribute.IsDefined(x, typeof(Insertable)));

            var Q = new Query();

            Q.QueryString = "UPDATE " + Entity.TableName + " SET ";

            foreach (var Prop in InsertableProps)
            {
                Q.QueryString += Prop.Name + " = @" + Prop.Name + ", ";

                Q.Parameters.Add(name: Prop.Name, value: Prop.GetValue(Entity, null));
            }

            // Drops the trailing ", " so that a WHERE clause can follow directly.
            Q.QueryString = Q.QueryString.Substring(0, Q.QueryString.Length - 2);

            return Q;
        }

        /// <summary>
        /// Only FilterAttribute's type matters: passing any instance of an attribute class selects
        /// the properties that carry that attribute.
        /// </summary>
        public static Query CreateTable(IReflectiveEntity Entity, Attribute FilterAttribute = null)
        {
            var Props = ResolveProps(Entity, FilterAttribute);

            var Q = new Query();

            Q.QueryString = "CREATE TABLE " + Entity.TableName + " (";

            Q.QueryString = AppendCreateFromProps(Q, Props);

            return Q;
        }

        private static string AppendCreateFromProps(Query Q, IEnumerable<PropertyInfo> Props)
        {
            foreach (var Prop in Props)
            {
                // Each property becomes "[Name] TYPE". For example, an int? Cantidad becomes
                // "[Cantidad] [INT]".
                Q.QueryString += PropToColumn(Prop) + ", ";
            }

            // Removes the last ", " and closes the column list that CreateTable opened.
            Q.QueryString = Q.QueryString.Substring(0, Q.QueryString.Length - 2) + ")";

            return Q.QueryString;
        }

        private static IEnumerable<PropertyInfo> ResolveProps(IReflectiveEntity Entity, Attribute FilterAttribute = null)
        {
            if (FilterAttribute != null)
                return Entity.GetType().GetProperties().Where(x => Attribute.IsDefined(x, FilterAttribute.GetType()));

            // Without a filter every property becomes a column except TableName, whose value is
            // used as the table name.
            return Entity.GetType().GetProperties().Where(x => x.Name != "TableName");
        }

        private static string PropToColumn(PropertyInfo Prop)
        {
            return "[" + Prop.Name + "] " + PropTypeToSql(Prop.PropertyType);
        }

        /// <summary>
        /// Maps by the type's simple name; Nullable&lt;T&gt; maps as T. Unmapped types produce a
        /// column with no SQL type.
        /// </summary>
        private static string PropTypeToSql(Type t)
        {
            switch ((Nullable.GetUnderlyingType(t) ?? t).Name)
            {
                case "String":
                    return "[NVARCHAR](1000)";
                case "Char":
                    return "[NVARCHAR](1)";
                case "DateTime":
                    return "[DATETIME]";
                case "TimeSpan":
                    return "[TIME]";
                case "Byte":
                    return "[TINYINT]";
                case "Decimal":
                    // Precision 18 with scale 4, meaning 4 of the 18 digits fall after the decimal
                    // point.
                    return "[DECIMAL](18, 4)";
                case "Double":
                    return "[FLOAT]";
                case "Boolean":
                    return "[BIT]";
                case "Int16":
                    return "[SMALLINT]";
                case "Int32":
                    return "[INT]";
                case "Int64":
                    return "[BIGINT]";
                default:
                    return "";
            }
        }

        private static string PropComma(IEnumerable<string> Props, string QueryToAppend)
        {
            foreach (var Prop in Props)
            {
                QueryToAppend += Prop + ", ";
            }

            // Trims the final ", ". Callers must pass at least one name, or the cut eats into
            // QueryToAppend itself.
            return QueryToAppend.Substring(0, QueryToAppend.Length - 2);
        }

        private static void AppendWhere(Query Query, params SqlParam[] Params)
        {
            Query.QueryString += " WHERE ";

            foreach (var param in Params)
                AppendWhereParams(Query, param);

            // Each condition ends in ") " plus its separator plus " ", so cutting the separator's
            // length plus 2 removes the last joiner. For AND that is " AND ", five characters,
            // leaving the clause ending in ")". Params must not be empty, since Last() throws on
            // an empty array.
            Query.QueryString = Query.QueryString.Substring(0, Query.QueryString.Length - (Params.Last().Separator.ToString().Length + 2));
        }

        private static void AppendWhereParams(Query Query, params SqlParam[] Params)
        {
            foreach (var p in Params)
            {
                // The parameter is named after the column and numbered by the parameters already in
                // the query, so two conditions on the same column, or one on a column that UPDATE
                // sets, each keep their own value.
                var ParamName = p.Name + "_" + Query.Parameters.ParameterNames.Count();
                // The operator text comes from the comparison enum's Description attribute through
                // ToDescriptionString.
                Query.QueryString += "(" + p.Name + " " + p.Comparision.ToDescriptionString() + " @" + ParamName + ") ";

                if (p.Comparision == SqlComparision.Like)
                {
                    // Like wraps the value in % on both sides, so callers pass the bare text and
                    // it matches anywhere in the column.
                    Query.Parameters.Add(name: ParamName, value: "%" + p.Value + "%");
                }
                else
                {
                    Query.Parameters.Add(name: ParamName, value: p.Value);
                }

                // Every condition, including the last, gets its separator, and AppendWhere then
                // removes the final one.
                Query.QueryString += p.Separator.ToString() + " ";
            }
        }
    }
}
