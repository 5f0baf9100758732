/*
 * Extension method that returns the DescriptionAttribute text on the field named by a value's
 * ToString, as for enum members, or an empty string when there is none.
 */
using System;

namespace NotaDeEntrega.DA.Helpers
{
    public static class GeneralUtil
    {
        public static string ToDescriptionString(this Object Val)
        {
            var attributes = (System.ComponentModel.DescriptionAttribute[])Val.GetType().GetField(Val.ToString()).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : string.Empty;
        }
    }
}
