// Part of the SQL Server Compact stand-in: maps the T-SQL forms that the given SQL uses to SQLite,
// so that no given statement is rewritten. Mapped: top (n) / top n, getdate(), len(), with(nolock),
// IDENTITY(1,1) columns (with CLUSTERED dropped and a table-level primary key then left out),
// INFORMATION_SCHEMA.TABLES, @@IDENTITY / SCOPE_IDENTITY(), OFFSET n ROWS FETCH NEXT m ROWS ONLY,
// and a number on the right of <, >, <=, >= is compared as a number also against a text column, as
// T-SQL converts the column (merchant_id>99). Quoted literals are left as they are.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeDialect
    {
        private const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        public static string ToSqlite(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            List<string> literals = new List<string>();
            string text = Regex.Replace(sql, @"'(?:[^']|'')*'", m =>
            {
                literals.Add(m.Value);
                return "\u0001" + (literals.Count - 1) + "\u0001";
            });

            text = Regex.Replace(text, @"\bwith\s*\(\s*nolock\s*\)", " ", Opt);
            text = Regex.Replace(text, @"\bgetdate\s*\(\s*\)", "datetime('now','localtime')", Opt);
            text = Regex.Replace(text, @"\blen\s*\(", "length(", Opt);
            text = Regex.Replace(text, @"@@identity\b|\bscope_identity\s*\(\s*\)", "last_insert_rowid()", Opt);
            text = Regex.Replace(text, @"\binformation_schema\.tables\b",
                "(select name as table_name, 'BASE TABLE' as table_type from sqlite_master where type='table')", Opt);
            text = Regex.Replace(text, @"\boffset\s+(\d+)\s+rows\s+fetch\s+next\s+(\d+)\s+rows\s+only\b", "limit $2 offset $1", Opt);
            text = Regex.Replace(text, @"\b(non)?clustered\b", " ", Opt);
            string identity = @"\b\w*int\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+not\s+null)?(\s+primary\s+key)?";
            if (Regex.IsMatch(text, identity, Opt))
            {
                text = Regex.Replace(text, identity, "INTEGER PRIMARY KEY AUTOINCREMENT", Opt);
                text = Regex.Replace(text, @",\s*(constraint\s+\S+\s+)?primary\s+key\s*\([^)]*\)", "", Opt);
            }
            text = Regex.Replace(text, @"(<|>)(=?)\s*(-?\d+(\.\d+)?)\b", "$1$2 cast($3 as numeric)", Opt);
            text = MapTop(text);

            return Regex.Replace(text, "\u0001(\\d+)\u0001", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>
        /// select top (n) ... becomes select * from (select ... limit n), the select ending at the
        /// closing parenthesis around it, a union, a semicolon or the end of the text.
        /// </summary>
        private static string MapTop(string text)
        {
            Regex top = new Regex(@"\bselect\s+top\s*(?:\(\s*(\d+)\s*\)|(\d+))\s*", Opt);
            Match match = top.Match(text);
            while (match.Success)
            {
                string count = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
                int bodyStart = match.Index + match.Length;
                int end = bodyStart;
                int depth = 0;
                while (end < text.Length)
                {
                    char c = text[end];
                    if (c == '(') depth++;
                    else if (c == ')')
                    {
                        if (depth == 0) break;
                        depth--;
                    }
                    else if (c == ';' && depth == 0) break;
                    else if (depth == 0 && (c == 'u' || c == 'U') && Regex.IsMatch(text.Substring(end), @"^union\b", Opt)
                        && (end == 0 || !char.IsLetterOrDigit(text[end - 1]) && text[end - 1] != '_')) break;
                    end++;
                }
                StringBuilder sb = new StringBuilder();
                sb.Append(text, 0, match.Index);
                sb.Append("select * from (select ").Append(text.Substring(bodyStart, end - bodyStart).TrimEnd());
                sb.Append(" limit ").Append(count).Append(") ");
                sb.Append(text, end, text.Length - end);
                text = sb.ToString();
                match = top.Match(text, match.Index + 1);
            }
            return text;
        }
    }
}
