using System.Data;
using System.Linq;
using System.Reflection;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace NotaDeEntregaAlritro {
    public class GridMapper {
        /// <summary>
        /// Rellena una entidad con los datos de la DataRow si es que el nombre de 
        /// la propiedad coincide con el nombre de la columna
        /// </summary>
        /// <typeparam name="T">Cualquier cosa</typeparam>
        /// <param name="Entity">La entidad</param>
        /// <param name="DR">El DataRow</param>
        /// <returns>La entidad modificada</returns>
        public static T FillEntityFromDTRow<T>(T Entity, DataRow DR) where T : new() {
            // Uses the runtime type, so properties of a subclass are also filled.
            PropertyInfo[] Props = Entity.GetType().GetProperties();

            foreach (PropertyInfo Prop in Props) {
                // Every public property, TableName included, is read from a column of the same
                // name; a missing column makes the indexer throw, and DBNull or a mismatched type
                // makes SetValue throw.
                Prop.SetValue(Entity, DR[Prop.Name]);
            }
            return Entity;
        }

        /// <summary>
        /// Copia en una entidad los valores de la fila de la grilla cuyas propiedades coinciden por nombre
        /// </summary>
        /// <typeparam name="T">La clase</typeparam>
        /// <param name="Entity">La entidad que será rellenada</param>
        /// <param name="Row">GridRow</param>
        /// <returns>La entidad modificada</returns>
        public static T MapEntityForRow<T>(T Entity, DevExpress.XtraGrid.Views.Grid.GridRow Row) {
            PropertyInfo[] Props = Entity.GetType().GetProperties();
            PropertyInfo[] RowProp = Row.GetType().GetProperties();

            foreach (PropertyInfo prop in Props) {
                // Matching is by exact, case-sensitive name against the properties of the GridRow
                // object itself, not the grid's columns.
                PropertyInfo rowInf = RowProp.FirstOrDefault(x => x.Name == prop.Name);
                if(rowInf != null) {
                    // Values are converted to the entity's property type before assignment;
                    // unmatched entity properties keep their current values.
                    prop.SetValue(Entity, NotaDeEntrega.EntitiesHelper.ChangeType(rowInf.GetValue(Row),prop.PropertyType));
                }
            }

            return Entity;
        }

    }
}
