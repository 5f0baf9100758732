// Stand-in for Microsoft SQL Server: splits a T-SQL batch into statements and rewrites TOP for SQLite.
using System.Text.RegularExpressions;

internal static class SqlText
{
    private static readonly Regex Top = new(@"^\s*SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
    private static readonly Regex Dml = new(@"^\s*(INSERT|UPDATE|DELETE|REPLACE)\b", RegexOptions.IgnoreCase);

    // Splits on ';' outside quotes, brackets and comments.
    public static List<string> Split(string sql)
    {
        var statements = new List<string>();
        int start = 0;
        char close = '\0';
        for (int i = 0; i < sql.Length; i++)
        {
            char c = sql[i];
            if (close != '\0')
            {
                if (c == close)
                    close = '\0';
            }
            else if (c is '\'' or '"')
                close = c;
            else if (c == '[')
                close = ']';
            else if (c == '-' && Next(sql, i) == '-')
                i = End(sql, sql.IndexOf('\n', i));
            else if (c == '/' && Next(sql, i) == '*')
                i = End(sql, sql.IndexOf("*/", i + 2, StringComparison.Ordinal) + 1);
            else if (c == ';')
            {
                statements.Add(sql[start..i]);
                start = i + 1;
            }
        }
        statements.Add(sql[start..]);
        return statements.Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
    }

    // SELECT TOP n ... becomes SELECT ... LIMIT n (on a new line, in case the statement ends in a comment).
    public static string Translate(string statement)
    {
        var match = Top.Match(statement);
        return match.Success ? "SELECT " + statement[match.Length..] + "\nLIMIT " + match.Groups[1].Value : statement;
    }

    public static bool IsDml(string statement) => Dml.IsMatch(statement);

    private static char Next(string sql, int i) => i + 1 < sql.Length ? sql[i + 1] : '\0';

    // Index of the comment's last character, or the end of the text.
    private static int End(string sql, int found) => found <= 0 ? sql.Length : found;
}
