/*
 * Pairs SQL text with Dapper DynamicParameters. The parameters start as an empty instance, so
 * values can be added straight away unless the setter replaces it.
 */
using Dapper;

namespace NotaDeEntrega.Model.Entities
{
    public class Query
    {
        private DynamicParameters parameters = new DynamicParameters();
        public DynamicParameters Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

        public string QueryString { get; set; }
    }
}
