// Stand-in for the enterprise server's query processor: answers the statements the SDK sends,
// SELECT [TOP n] props|* FROM CI_INFOOBJECTS|CI_SYSTEMOBJECTS|CI_APPOBJECTS [WHERE ...] [ORDER BY ...],
// with comparisons (= != <> < <= > >=), AND, OR, NOT, parentheses, IN (...), LIKE (% and _; [x] is x), IS [NOT] NULL.
// Every result carries the object's id, CUID, name, kind and ProgID, whatever the statement selects;
// SI_PATH, when selected, is computed: the folders above the object.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace AlraLios.Stubs.Enterprise
{
	public class QueryEngine
	{
		readonly List<string> m_tokens = new List<string>();
		int m_pos;

		QueryEngine(string statement)
		{
			int i = 0;
			while (i < statement.Length)
			{
				char c = statement[i];
				if (char.IsWhiteSpace(c)) { i++; continue; }
				if (c == '\'' || c == '"')
				{
					StringBuilder sb = new StringBuilder("'");
					int j = i + 1;
					for (; j < statement.Length; j++)
					{
						if (statement[j] == c)
						{
							if (j + 1 < statement.Length && statement[j + 1] == c) { sb.Append(c); j++; continue; }
							break;
						}
						sb.Append(statement[j]);
					}
					if (j >= statement.Length) throw Error("Unterminated string in query.");
					m_tokens.Add(sb.ToString());
					i = j + 1;
					continue;
				}
				if ("(),*".IndexOf(c) >= 0) { m_tokens.Add(c.ToString()); i++; continue; }
				if ("<>=!".IndexOf(c) >= 0)
				{
					string op = (i + 1 < statement.Length && "<>=".IndexOf(statement[i + 1]) >= 0) ? statement.Substring(i, 2) : c.ToString();
					m_tokens.Add(op);
					i += op.Length;
					continue;
				}
				int k = i;
				while (k < statement.Length && !char.IsWhiteSpace(statement[k]) && "(),<>=!'\"".IndexOf(statement[k]) < 0) k++;
				if (k == i) throw Error("Unexpected character '" + c + "' in query.");
				m_tokens.Add(statement.Substring(i, k - i));
				i = k;
			}
		}

		static System.Runtime.InteropServices.COMException Error(string message)
		{
			return EnterpriseServer.Error(message, AlraLios.Enterprise.CeErrorSession.ceErrorSessionFailed);
		}

		string Peek { get { return m_pos < m_tokens.Count ? m_tokens[m_pos] : null; } }
		bool IsWord(string w) { return Peek != null && string.Equals(Peek, w, StringComparison.OrdinalIgnoreCase); }
		string Next()
		{
			if (m_pos >= m_tokens.Count) throw Error("Unexpected end of query.");
			return m_tokens[m_pos++];
		}
		void Expect(string w)
		{
			string t = Next();
			if (!string.Equals(t, w, StringComparison.OrdinalIgnoreCase)) throw Error("Expected " + w + " but found " + t + ".");
		}

		/// <summary>Runs statement over the objects; hands back the matching ones (stored records, selected order) and how many matched before TOP.</summary>
		public static List<ObjectRecord> Run(string statement, IEnumerable<ObjectRecord> objects, EnterpriseServer server, out int matched)
		{
			QueryEngine q = new QueryEngine(statement ?? "");
			q.Expect("SELECT");
			// With no TOP, this stub keeps every match (top stays -1 and nothing is removed),
			// unlike the real enterprise server, which returns at most 1000 objects for a
			// statement without TOP.
			int top = -1;
			if (q.IsWord("TOP")) { q.Next(); top = int.Parse(q.Next(), CultureInfo.InvariantCulture); }
			List<string> select = new List<string>();
			do
			{
				if (select.Count > 0) q.Next();
				select.Add(q.Next());
			} while (q.Peek == ",");
			q.Expect("FROM");
			string table = q.Next().ToUpperInvariant();
			if (table != "CI_INFOOBJECTS" && table != "CI_SYSTEMOBJECTS" && table != "CI_APPOBJECTS")
				throw Error("Unknown table " + table + ".");
			Func<ObjectRecord, bool> where = r => true;
			if (q.IsWord("WHERE")) { q.Next(); where = q.ParseOr(); }
			List<KeyValuePair<string, bool>> order = new List<KeyValuePair<string, bool>>();
			if (q.IsWord("ORDER"))
			{
				q.Next(); q.Expect("BY");
				do
				{
					if (order.Count > 0) q.Next();
					string prop = q.Next();
					bool desc = false;
					if (q.IsWord("DESC")) { q.Next(); desc = true; }
					else if (q.IsWord("ASC")) q.Next();
					order.Add(new KeyValuePair<string, bool>(prop, desc));
				} while (q.Peek == ",");
			}
			if (q.Peek != null) throw Error("Unexpected " + q.Peek + " in query.");

			List<ObjectRecord> result = new List<ObjectRecord>();
			foreach (ObjectRecord r in objects)
				if (r.Table == table && where(r)) result.Add(r);
			if (order.Count > 0)
			{
				result.Sort((a, b) =>
				{
					foreach (KeyValuePair<string, bool> o in order)
					{
						int c = Compare(a[o.Key], b[o.Key]);
						if (c != 0) return o.Value ? -c : c;
					}
					return a.Id.CompareTo(b.Id);
				});
			}
			matched = result.Count;
			if (top >= 0 && result.Count > top) result.RemoveRange(top, result.Count - top);
			if (!select.Contains("*"))
			{
				for (int i = 0; i < result.Count; i++)
				{
					ObjectRecord full = result[i], part = new ObjectRecord { Table = full.Table };
					foreach (string p in new string[] { "SI_ID", "SI_CUID", "SI_NAME", "SI_KIND", "SI_PROGID", "SI_OBJTYPE" }) part[p] = full[p];
					foreach (string p in select) if (full[p] != null) part[p] = full[p];
					if (select.Contains("SI_PATH") && server != null && full.Table == "CI_INFOOBJECTS" && full["SI_PARENTID"] is int && (int)full["SI_PARENTID"] != 0)
						part["SI_PATH"] = FolderPath(full, server);
					foreach (KeyValuePair<string, byte[]> f in full.Files) part.Files[f.Key] = f.Value;
					result[i] = part;
				}
			}
			return result;
		}

		/// <summary>
		/// The computed SI_PATH of an object below the top: SI_NUM_FOLDERS and, from its parent up,
		/// SI_FOLDER_ID/NAME/OBTYPE1..n of the folders above it.
		/// </summary>
		static Dictionary<string, object> FolderPath(ObjectRecord record, EnterpriseServer server)
		{
			Dictionary<string, object> path = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			int n = 0;
			ObjectRecord folder;
			for (int parent = (int)record["SI_PARENTID"]; parent != 0 && server.Objects.TryGetValue(parent, out folder); parent = folder["SI_PARENTID"] is int ? (int)folder["SI_PARENTID"] : 0)
			{
				n++;
				path["SI_FOLDER_ID" + n] = parent;
				path["SI_FOLDER_NAME" + n] = folder.Name;
				path["SI_FOLDER_OBTYPE" + n] = folder["SI_OBJTYPE"] is int ? folder["SI_OBJTYPE"] : 0;
			}
			path["SI_NUM_FOLDERS"] = n;
			return path;
		}

		Func<ObjectRecord, bool> ParseOr()
		{
			Func<ObjectRecord, bool> left = ParseAnd();
			while (IsWord("OR"))
			{
				Next();
				Func<ObjectRecord, bool> l = left, r = ParseAnd();
				left = o => l(o) || r(o);
			}
			return left;
		}

		Func<ObjectRecord, bool> ParseAnd()
		{
			Func<ObjectRecord, bool> left = ParseNot();
			while (IsWord("AND"))
			{
				Next();
				Func<ObjectRecord, bool> l = left, r = ParseNot();
				left = o => l(o) && r(o);
			}
			return left;
		}

		Func<ObjectRecord, bool> ParseNot()
		{
			if (IsWord("NOT")) { Next(); Func<ObjectRecord, bool> inner = ParseNot(); return o => !inner(o); }
			if (Peek == "(") { Next(); Func<ObjectRecord, bool> inner = ParseOr(); Expect(")"); return inner; }
			string prop = Next();
			bool negate = false;
			if (IsWord("NOT")) { Next(); negate = true; }
			if (IsWord("IN"))
			{
				Next(); Expect("(");
				List<object> values = new List<object>();
				while (true)
				{
					values.Add(Literal(Next()));
					string t = Next();
					if (t == ")") break;
					if (t != ",") throw Error("Expected , or ) in IN list.");
				}
				return o => values.Exists(v => Compare(o[prop], v) == 0) != negate;
			}
			if (IsWord("LIKE"))
			{
				Next();
				string pattern = (string)Literal(Next());
				// a character in brackets stands for itself, as the SDK escapes %, _, [ and ] ("[%]")
				Regex re = new Regex("^" + Regex.Replace(pattern, "\\[(.)\\]|.", c => c.Groups[1].Success ? Regex.Escape(c.Groups[1].Value) : c.Value == "%" ? ".*" : c.Value == "_" ? "." : Regex.Escape(c.Value), RegexOptions.Singleline) + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				return o => (o[prop] != null && re.IsMatch(Convert.ToString(o[prop], CultureInfo.InvariantCulture))) != negate;
			}
			if (IsWord("IS"))
			{
				Next();
				bool not = false;
				if (IsWord("NOT")) { Next(); not = true; }
				Expect("NULL");
				return o => (o[prop] == null) != not;
			}
			string op = Next();
			object value = Literal(Next());
			switch (op)
			{
				case "=": return o => o[prop] != null && Compare(o[prop], value) == 0;
				case "!=": case "<>": return o => o[prop] == null || Compare(o[prop], value) != 0;
				case "<": return o => o[prop] != null && Compare(o[prop], value) < 0;
				case "<=": return o => o[prop] != null && Compare(o[prop], value) <= 0;
				case ">": return o => o[prop] != null && Compare(o[prop], value) > 0;
				case ">=": return o => o[prop] != null && Compare(o[prop], value) >= 0;
			}
			throw Error("Unknown operator " + op + ".");
		}

		static object Literal(string token)
		{
			if (token.StartsWith("'")) return token.Substring(1);
			double d;
			if (double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
			throw Error("Expected a value but found " + token + ".");
		}

		/// <summary>Numbers compare as numbers, the rest as text without regard to case.</summary>
		public static int Compare(object a, object b)
		{
			if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
			// flags ("true", "false") compare with a statement's 1 and 0
			if ((a as string == "true" || a as string == "false") && IsNumber(b)) a = a as string == "true" ? 1 : 0;
			if (IsNumber(a) && IsNumber(b))
				return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
			// dates in statements are UTC strings in the server's form "yyyy/MM/dd,HH:mm:ss" (or a leading part of it), or "yyyy MM dd HH mm ss fff" as the SDK's paging writes its least date
			if (a is DateTime && b is string) b = ParseDate((string)b);
			if (b is DateTime && a is string) a = ParseDate((string)a);
			if (a is DateTime && b is DateTime) return ((DateTime)a).CompareTo((DateTime)b);
			return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
		}

		static readonly string[] s_dateForms = { "yyyy M d H m s fff", "yyyy/M/d,H:m:s", "yyyy/M/d,H:m", "yyyy/M/d,H", "yyyy/M/d", "yyyy/M", "yyyy" };

		static object ParseDate(string text)
		{
			DateTime d;
			if (DateTime.TryParseExact(text, s_dateForms, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out d)) return d;
			return text;
		}

		static bool IsNumber(object o)
		{
			return o is int || o is long || o is double || o is float || o is short || o is decimal;
		}
	}
}
