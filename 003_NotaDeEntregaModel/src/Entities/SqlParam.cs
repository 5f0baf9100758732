/*
 * Describes one SQL filter condition: column name, value, comparison, and the AND/OR word joining
 * it to the previous condition. Each enum member's Description holds the literal SQL token, e.g.
 * GreaterThanOrEqualTo gives ">=".
 */
using NotaDeEntrega.Model.Interfaces;
using System.ComponentModel;

namespace NotaDeEntrega.Model.Entities {
	public enum SqlComparision {
		[Description("=")]
		Equal,
		[Description("<>")]
		NotEqual,
		[Description(">")]
		GreaterThan,
		[Description(">=")]
		GreaterThanOrEqualTo,
		[Description("<")]
		LesserThan,
		[Description("<=")]
		LesserThanOrEqualTo,
		[Description("LIKE")]
		Like
	}

	public enum SqlClauseSeparator {
		[Description("AND")]
		AND,
		[Description("OR")]
		OR
	}
	public class SqlParam : IParam
	{
		public string Name { get; set; }
		public object Value { get; set; }
		public SqlComparision Comparision { get; set; }
		public SqlClauseSeparator Separator { get; set; }

		/// <summary>
		/// Given only a name and a value, e.g. new SqlParam("Cuit", x), the condition compares with
		/// = and joins with AND.
		/// </summary>
		public SqlParam(string Name, object Value, SqlComparision Comparision = SqlComparision.Equal, SqlClauseSeparator Separator = SqlClauseSeparator.AND) {
			this.Name = Name;
			this.Value = Value;
			this.Comparision = Comparision;
			this.Separator = Separator;
		}

		/// <summary>
		/// Leaves Name null, with the same Equal and AND defaults.
		/// </summary>
		public SqlParam(object Value, SqlComparision Comparision = SqlComparision.Equal, SqlClauseSeparator Separator = SqlClauseSeparator.AND) {
			this.Value = Value;
			this.Comparision = Comparision;
			this.Separator = Separator;
		}

		object IParam.Value {
			get { return Value; }
			set { Value = value; }
		}
	}
}
