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
                // Only writable properties with a column of the same name are filled, converted to
                // the property's type; DBNull leaves the property as it was.
                if (Prop.CanWrite && DR.Table.Columns.Contains(Prop.Name) && !DR.IsNull(Prop.Name)) {
                    Prop.SetValue(Entity, NotaDeEntrega.EntitiesHelper.ChangeType(DR[Prop.Name], Prop.PropertyType));
                }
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
