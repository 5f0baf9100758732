/*
 * Contract for manually entered delivery-note parameters. Attributes on interface members are not
 * inherited by implementing properties, so ParamsCargaManualBase repeats them on its own
 * properties.
 */
using System.ComponentModel;
using NotaDeEntrega.Model.Otros;

namespace NotaDeEntrega.Model.Interfaces {
    public interface IParamsCargaManual : IReflectiveEntity {
        [Insertable, Param]
        string Destinacion { get; set; }
        [Insertable, Param]
        string FechaRemito { get; set; }
        [Browsable(false)]
        string ImgPath { get; set; }
        [Insertable, Param]
        string NroRemito { get; set; }
        [Param, Browsable(false)]
        string Referencia { get; set; }
        [Param, Browsable(false)]
        string PdfDefaultPath { get; set; }
    }
}
