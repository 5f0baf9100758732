/*
 * Plain name-value report parameter.
 */
using NotaDeEntrega.Model.Interfaces;

namespace NotaDeEntrega.Model.Entities {
    public class ReportParam : IParam {
        public string Name { get; set; }
        public object Value { get; set; }
        /// <summary>
        /// Forwards to the public Value, so both views share one stored value.
        /// </summary>
        object IParam.Value { get { return Value; } set { Value = value; } }
    }
}
