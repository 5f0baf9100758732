/*
 * Binding list that exposes interface-typed items to Windows Forms data binding through
 * ITypedList. Reflection on an interface omits the members of the interfaces it inherits, so the
 * property set is assembled here and cached at construction. GetItemProperties then gives bound
 * controls this name-sorted set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace NotaDeEntrega.Model.Otros {
    public class InterfaceList<T> : BindingList<T>, ITypedList {
        private PropertyDescriptorCollection properties;

        public InterfaceList(IList<T> TheList) : base(TheList) {
            var moreProps = GetPropertiesDescriptor(typeof(T));
            // The union drops descriptors that compare equal, since GetPropertiesDescriptor
            // already includes the properties declared on T.
            var propList = TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>().Union(moreProps);
            properties = new PropertyDescriptorCollection(propList.ToArray()).Sort();
        }

        public InterfaceList() {
            var moreProps = GetPropertiesDescriptor(typeof(T));
            var theList = new PropertyDescriptorCollection(moreProps);
            properties = theList.Sort();
        }

        public static PropertyDescriptor[] GetPropertiesDescriptor(Type lType) {
            var thelist = new List<PropertyDescriptor>();
            // For T = ICarpeta this adds TableName from IReflectiveEntity, which GetProperties on
            // ICarpeta alone leaves out.
            if (lType.IsInterface) {
                foreach (var interfaceType in lType.GetInterfaces()) {
                    thelist.AddRange(TypeDescriptor.GetProperties(interfaceType).Cast<PropertyDescriptor>());
                }
            }
            thelist.AddRange(TypeDescriptor.GetProperties(lType).Cast<PropertyDescriptor>());
            return thelist.ToArray();
        }
        #region ITypedList Members
        /// <summary>
        /// For a nested list binding, the first accessor's property type supplies the columns
        /// instead of the cached set.
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) {
            if (listAccessors != null) {
                if (listAccessors.Length > 0) {
                    return ListBindingHelper.GetListItemProperties(listAccessors[0].PropertyType);
                }
            }
            return this.properties;
        }
        public string GetListName(PropertyDescriptor[] listAccessors) { return typeof(T).Name; }
        #endregion
    }

}
