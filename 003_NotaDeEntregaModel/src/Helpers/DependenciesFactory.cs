using System;

namespace NotaDeEntrega.Model.Helpers {
    public class DependenciesFactory {
        /// <summary>
        /// A non-null instance is returned unchanged, with no new object created; for null, a new T is.
        /// </summary>
        public static T Make<T>(T Entity) {
            if(Entity != null) {
                return Entity;
            }
            return (T)Activator.CreateInstance(typeof(T));
        }
    }
}
