using Alpha.Utilidades.General.Entidades.WebService.Enums;
using System;
using System.IO;

namespace NotaDeEntrega.Lib.GeneralHelpers
{
    public static class Log
    {
        /// <summary>
        /// Appends the date, the type and the exception to NotaDeEntrega.log beside the program.
        /// </summary>
        public static void Loguear(Exception Ex, TipoLogEnum Tipo)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NotaDeEntrega.log"),
                DateTime.Now + " " + Tipo + ": " + Ex + Environment.NewLine);
        }
    }
}
