// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the SQL rewrite.
// It turns a statement as the program writes it for Jet into one that SQLite, reached through
// Mono.Data.Sqlite, runs with the same result. String literals are copied untouched.
//   ? and @name            -> ?  (bound by position)
//   a bare name in VALUES  -> ?  (Jet takes a name it can't resolve as a parameter)
//   /                      -> * 1.0 /  (Jet divides in floating point, even two integers)
//   int identity(1,1)      -> integer primary key autoincrement
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
	internal static class JetSql
	{
		private static readonly Regex Identity = new Regex("\\G\\s+identity\\s*\\(\\s*\\d+\\s*,\\s*\\d+\\s*\\)", RegexOptions.IgnoreCase);

		public static string ToSqlite(string sql, out int placeholders)
		{
			StringBuilder text = new StringBuilder(sql.Length + 32);
			int valuesDepth = 0;		// inside the parentheses after VALUES when > 0
			bool afterValues = false;	// VALUES read, its "(" not yet
			int i = 0;

			placeholders = 0;

			while (i < sql.Length)
			{
				char c = sql[i];

				if (c == '\'' || c == '"' || c == '[')
				{
					int end = QuotedEnd(sql, i);
					text.Append(sql, i, end - i);
					i = end;
					afterValues = false;
				}
				else if (c == '?')
				{
					text.Append('?');
					placeholders++;
					i++;
				}
				else if (c == '@' && i + 1 < sql.Length && IsNamePart(sql[i + 1]))
				{
					i = NameEnd(sql, i + 1);
					text.Append('?');
					placeholders++;
				}
				else if (c == '/')
				{
					text.Append(" * 1.0 /");
					i++;
				}
				else if (char.IsDigit(c))
				{
					int end = i + 1;
					while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '.' || ((sql[end] == '+' || sql[end] == '-') && (sql[end - 1] == 'e' || sql[end - 1] == 'E'))))
					{
						end++;
					}
					text.Append(sql, i, end - i);
					i = end;
				}
				else if (IsNamePart(c))
				{
					int end = NameEnd(sql, i);
					string name = sql.Substring(i, end - i);
					string lower = name.ToLowerInvariant();
					Match identity = lower == "int" ? Identity.Match(sql, end) : Match.Empty;

					if (identity.Success)
					{
						text.Append("integer primary key autoincrement");
						end += identity.Length;
					}
					else if (valuesDepth > 0 && NextChar(sql, end) != '(' && lower != "null" && lower != "true" && lower != "false")
					{
						text.Append('?');
						placeholders++;
					}
					else
					{
						text.Append(name);
					}
					afterValues = lower == "values";
					i = end;
				}
				else
				{
					if (c == '(')
					{
						if (afterValues || valuesDepth > 0)
						{
							valuesDepth++;
						}
						afterValues = false;
					}
					else if (c == ')')
					{
						if (valuesDepth > 0)
						{
							valuesDepth--;
						}
					}
					else if (!char.IsWhiteSpace(c))
					{
						afterValues = false;
					}
					text.Append(c);
					i++;
				}
			}

			return text.ToString();
		}

		private static bool IsNamePart(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_';
		}

		private static int NameEnd(string sql, int start)
		{
			int end = start;
			while (end < sql.Length && IsNamePart(sql[end]))
			{
				end++;
			}
			return end;
		}

		// The first character after the white space that follows position start.
		private static char NextChar(string sql, int start)
		{
			while (start < sql.Length && char.IsWhiteSpace(sql[start]))
			{
				start++;
			}
			return start < sql.Length ? sql[start] : '\0';
		}

		// Just past the closing quote (a doubled quote stays inside) or bracket.
		private static int QuotedEnd(string sql, int start)
		{
			char close = sql[start] == '[' ? ']' : sql[start];
			int end = start + 1;
			while (end < sql.Length)
			{
				if (sql[end] != close)
				{
					end++;
				}
				else if (close != ']' && end + 1 < sql.Length && sql[end + 1] == close)
				{
					end += 2;
				}
				else
				{
					return end + 1;
				}
			}
			return end;
		}
	}
}
