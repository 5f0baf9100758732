/*
 * Ordered list of name-value parameters filled through Add. The new() constraint admits
 * ReportParam but not SqlParam, whose constructors all require a value. Repeated names are kept as
 * separate entries.
 */
using System.Collections.Generic;
using NotaDeEntrega.Model.Interfaces;

namespace NotaDeEntrega.Model.Entities {
    public class ParamCollection<T> where T : IParam, new() {
        public List<T> Params { get; private set; }

        public ParamCollection() {
            Params = new List<T>();
        }

        public void Add(string Name, object Value) {
            Params.Add(new T {
                Name = Name,
                Value = Value
            });
        }
    }
}
