/*
 * Name-value pair contract implemented by ReportParam and SqlParam and required by
 * ParamCollection.
 */
namespace NotaDeEntrega.Model.Interfaces {
    public interface IParam {
        string Name { get; set; }
        object Value { get; set; }
    }
}
