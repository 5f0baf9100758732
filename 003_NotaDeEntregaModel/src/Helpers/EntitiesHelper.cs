using System;

namespace NotaDeEntrega
{
    public static class EntitiesHelper
    {
        /// <summary>
        /// Convert.ChangeType that accepts Nullable targets: null stays null, and Nullable&lt;T&gt;
        /// converts to T.
        /// </summary>
        public static object ChangeType(object Value, Type ConversionType)
        {
            if (Value == null)
                return null;

            return Convert.ChangeType(Value, Nullable.GetUnderlyingType(ConversionType) ?? ConversionType);
        }
    }
}
