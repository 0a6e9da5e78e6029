// Stand-in for ComponentOne C1Report's VBScript-style field expressions, evaluated per record.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace C1.C1Report
{
    /// <summary>What an expression sees: the current record, the records of the current group and the page numbers.</summary>
    internal class EvalContext
    {
        public DataRowView Row;
        public IList<DataRowView> Scope = new DataRowView[0];
        public int Page, Pages;
    }

    /// <summary>
    /// Parses expressions such as <c>[LastName]&amp;" "&amp;IIf([PostalCode]&lt;&gt;"",[PostalCode],"")</c>:
    /// column names (bare or in brackets), "text" or 'text', numbers, &amp; + - * /, = &lt;&gt; &lt; &gt; &lt;= &gt;=,
    /// And Or Not, true false Null, Page Pages, and the functions IIf, IsEmpty, IsNull, Len, UCase, LCase,
    /// Left, Right, Trim, Year, Month, Format, Sum, Count. Null follows VBScript: &amp; treats it as "",
    /// comparisons with it give Null, and IIf takes a Null condition as false.
    /// </summary>
    internal class Expression
    {
        private readonly string s;
        private int pos;

        private Expression(string text)
        {
            s = text;
        }

        public static Func<EvalContext, object> Parse(string text)
        {
            Expression p = new Expression(text ?? "");
            Func<EvalContext, object> f = p.ParseOr();
            p.Skip();
            if (p.pos < p.s.Length)
            {
                throw new FormatException("Unexpected '" + p.s.Substring(p.pos) + "' in expression: " + text);
            }

            return f;
        }

        public static object Evaluate(string text, EvalContext ctx) => Parse(text)(ctx);

        private void Skip()
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos]))
            {
                pos++;
            }
        }

        private bool Eat(string token)
        {
            Skip();
            if (string.Compare(s, pos, token, 0, token.Length, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return false;
            }

            // Keywords must not run into a following name.
            if (char.IsLetter(token[0]) && pos + token.Length < s.Length && (char.IsLetterOrDigit(s[pos + token.Length]) || s[pos + token.Length] == '_'))
            {
                return false;
            }

            pos += token.Length;
            return true;
        }

        private Func<EvalContext, object> ParseOr()
        {
            Func<EvalContext, object> left = ParseAnd();
            while (Eat("Or"))
            {
                Func<EvalContext, object> a = left, b = ParseAnd();
                left = c => Logic(a(c), b(c), false);
            }

            return left;
        }

        private Func<EvalContext, object> ParseAnd()
        {
            Func<EvalContext, object> left = ParseNot();
            while (Eat("And"))
            {
                Func<EvalContext, object> a = left, b = ParseNot();
                left = c => Logic(a(c), b(c), true);
            }

            return left;
        }

        private Func<EvalContext, object> ParseNot()
        {
            if (Eat("Not"))
            {
                Func<EvalContext, object> a = ParseNot();
                return c => a(c) == null ? null : (object)!ToBool(a(c));
            }

            return ParseCompare();
        }

        private Func<EvalContext, object> ParseCompare()
        {
            Func<EvalContext, object> left = ParseConcat();
            foreach (string op in new[] { "<>", "<=", ">=", "=", "<", ">" })
            {
                if (Eat(op))
                {
                    Func<EvalContext, object> a = left, b = ParseConcat();
                    return c => Compare(op, a(c), b(c));
                }
            }

            return left;
        }

        private Func<EvalContext, object> ParseConcat()
        {
            Func<EvalContext, object> left = ParseAdd();
            while (Eat("&"))
            {
                Func<EvalContext, object> a = left, b = ParseAdd();
                left = c => ToText(a(c)) + ToText(b(c));
            }

            return left;
        }

        private Func<EvalContext, object> ParseAdd()
        {
            Func<EvalContext, object> left = ParseMul();
            while (true)
            {
                Func<EvalContext, object> a = left;
                if (Eat("+"))
                {
                    Func<EvalContext, object> b = ParseMul();
                    left = c => Arith('+', a(c), b(c));
                }
                else if (Eat("-"))
                {
                    Func<EvalContext, object> b = ParseMul();
                    left = c => Arith('-', a(c), b(c));
                }
                else
                {
                    return left;
                }
            }
        }

        private Func<EvalContext, object> ParseMul()
        {
            Func<EvalContext, object> left = ParseUnary();
            while (true)
            {
                Func<EvalContext, object> a = left;
                if (Eat("*"))
                {
                    Func<EvalContext, object> b = ParseUnary();
                    left = c => Arith('*', a(c), b(c));
                }
                else if (Eat("/"))
                {
                    Func<EvalContext, object> b = ParseUnary();
                    left = c => Arith('/', a(c), b(c));
                }
                else
                {
                    return left;
                }
            }
        }

        private Func<EvalContext, object> ParseUnary()
        {
            if (Eat("-"))
            {
                Func<EvalContext, object> a = ParseUnary();
                return c => Arith('-', 0m, a(c));
            }

            return ParsePrimary();
        }

        private Func<EvalContext, object> ParsePrimary()
        {
            Skip();
            if (pos >= s.Length)
            {
                throw new FormatException("Unexpected end of expression: " + s);
            }

            char ch = s[pos];
            if (ch == '(')
            {
                pos++;
                Func<EvalContext, object> inner = ParseOr();
                Expect(")");
                return inner;
            }

            if (ch == '"' || ch == '\'')
            {
                StringBuilder sb = new StringBuilder();
                pos++;
                while (true)
                {
                    if (pos >= s.Length)
                    {
                        throw new FormatException("Unterminated string in expression: " + s);
                    }

                    if (s[pos] == ch)
                    {
                        // A doubled quote stands for one quote.
                        if (pos + 1 < s.Length && s[pos + 1] == ch)
                        {
                            sb.Append(ch);
                            pos += 2;
                            continue;
                        }

                        pos++;
                        break;
                    }

                    sb.Append(s[pos++]);
                }

                string text = sb.ToString();
                return c => text;
            }

            if (char.IsDigit(ch))
            {
                int start = pos;
                while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.'))
                {
                    pos++;
                }

                decimal number = decimal.Parse(s.Substring(start, pos - start), CultureInfo.InvariantCulture);
                return c => number;
            }

            if (ch == '[')
            {
                int end = s.IndexOf(']', pos);
                string column = s.Substring(pos + 1, end - pos - 1);
                pos = end + 1;
                return c => Column(c, column);
            }

            if (char.IsLetter(ch) || ch == '_')
            {
                int start = pos;
                while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '_'))
                {
                    pos++;
                }

                string name = s.Substring(start, pos - start);
                Skip();
                if (pos < s.Length && s[pos] == '(')
                {
                    pos++;
                    List<Func<EvalContext, object>> args = new List<Func<EvalContext, object>>();
                    Skip();
                    if (pos < s.Length && s[pos] == ')')
                    {
                        pos++;
                    }
                    else
                    {
                        do
                        {
                            Skip();
                            if (pos < s.Length && s[pos] == '*')
                            {
                                pos++;
                                args.Add(c => 1m);
                            }
                            else
                            {
                                args.Add(ParseOr());
                            }
                        }
                        while (Eat(","));
                        Expect(")");
                    }

                    return Function(name, args);
                }

                switch (name.ToLowerInvariant())
                {
                    case "true": return c => true;
                    case "false": return c => false;
                    case "null": return c => null;
                    case "page": return c => (decimal)c.Page;
                    case "pages": return c => (decimal)c.Pages;
                    default: return c => Column(c, name);
                }
            }

            throw new FormatException("Unexpected '" + ch + "' in expression: " + s);
        }

        private void Expect(string token)
        {
            if (!Eat(token))
            {
                throw new FormatException("Expected '" + token + "' in expression: " + s);
            }
        }

        private static Func<EvalContext, object> Function(string name, List<Func<EvalContext, object>> a)
        {
            switch (name.ToLowerInvariant())
            {
                case "iif":
                    // Both branches are evaluated, as in VBScript.
                    return c =>
                    {
                        object cond = a[0](c), yes = a[1](c), no = a[2](c);
                        return cond != null && ToBool(cond) ? yes : no;
                    };
                case "isempty": return c => { a[0](c); return false; };
                case "isnull": return c => a[0](c) == null;
                case "len": return c => a[0](c) == null ? null : (object)(decimal)ToText(a[0](c)).Length;
                case "ucase": return c => a[0](c) == null ? null : ToText(a[0](c)).ToUpper();
                case "lcase": return c => a[0](c) == null ? null : ToText(a[0](c)).ToLower();
                case "trim": return c => a[0](c) == null ? null : ToText(a[0](c)).Trim();
                case "left":
                    return c =>
                    {
                        object v = a[0](c);
                        if (v == null)
                        {
                            return null;
                        }

                        string t = ToText(v);
                        return t.Substring(0, Math.Min(t.Length, (int)ToNumber(a[1](c))));
                    };
                case "right":
                    return c =>
                    {
                        object v = a[0](c);
                        if (v == null)
                        {
                            return null;
                        }

                        string t = ToText(v);
                        int n = Math.Min(t.Length, (int)ToNumber(a[1](c)));
                        return t.Substring(t.Length - n);
                    };
                // Year and Month here give a number only for a DateTime value, so a date held as
                // text gives Null, whereas VBScript's Year and Month convert a date string.
                case "year": return c => a[0](c) is DateTime d ? (object)(decimal)d.Year : null;
                case "month": return c => a[0](c) is DateTime d ? (object)(decimal)d.Month : null;
                case "format": return c => FormatValue(a[0](c), a.Count > 1 ? ToText(a[1](c)) : null);
                case "count": return c => (decimal)c.Scope.Count(r => a.Count == 0 || a[0](new EvalContext { Row = r, Scope = c.Scope }) != null);
                case "sum":
                    return c => c.Scope.Sum(r =>
                    {
                        object v = a[0](new EvalContext { Row = r, Scope = c.Scope });
                        return v == null ? 0m : ToNumber(v);
                    });
                default: throw new FormatException("Unknown function " + name);
            }
        }

        /// <summary>A column of the current record; DBNull, a missing record or an unknown column give Null.</summary>
        private static object Column(EvalContext c, string name)
        {
            if (c.Row == null || !c.Row.DataView.Table.Columns.Contains(name))
            {
                return null;
            }

            object v = c.Row[name];
            return v is DBNull ? null : v;
        }

        private static object Logic(object a, object b, bool and)
        {
            if (a != null && b != null)
            {
                return and ? ToBool(a) && ToBool(b) : ToBool(a) || ToBool(b);
            }

            object known = a ?? b;
            if (known != null && ToBool(known) != and)
            {
                return !and;
            }

            return null;
        }

        private static object Compare(string op, object a, object b)
        {
            if (a == null || b == null)
            {
                return null;
            }

            int r;
            if (IsNumber(a) && IsNumber(b))
            {
                r = ToNumber(a).CompareTo(ToNumber(b));
            }
            else if (a is DateTime && b is DateTime)
            {
                r = ((DateTime)a).CompareTo((DateTime)b);
            }
            else if (a is bool || b is bool)
            {
                r = ToBool(a).CompareTo(ToBool(b));
            }
            else
            {
                r = string.Compare(ToText(a), ToText(b), StringComparison.CurrentCulture);
            }

            switch (op)
            {
                case "=": return r == 0;
                case "<>": return r != 0;
                case "<": return r < 0;
                case ">": return r > 0;
                case "<=": return r <= 0;
                default: return r >= 0;
            }
        }

        private static object Arith(char op, object a, object b)
        {
            if (a == null || b == null)
            {
                return null;
            }

            // A number plus a string is joined as text here, so 1 + "2" gives "12", whereas
            // VBScript adds a number and a numeric string and gives 3.
            if (op == '+' && !(IsNumber(a) && IsNumber(b)))
            {
                return ToText(a) + ToText(b);
            }

            decimal x = ToNumber(a), y = ToNumber(b);
            switch (op)
            {
                case '+': return x + y;
                case '-': return x - y;
                case '*': return x * y;
                // Dividing by zero gives Null in this stub, whereas VBScript stops with a
                // division-by-zero error.
                default: return y == 0 ? (object)null : x / y;
            }
        }

        private static bool IsNumber(object v) => v is decimal || v is double || v is float || v is int || v is long || v is short || v is byte;

        private static decimal ToNumber(object v)
        {
            if (v is bool)
            {
                return (bool)v ? -1 : 0;
            }

            decimal d;
            return IsNumber(v) ? Convert.ToDecimal(v) : decimal.TryParse(ToText(v), NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : 0;
        }

        private static bool ToBool(object v)
        {
            if (v is bool)
            {
                return (bool)v;
            }

            if (IsNumber(v))
            {
                return ToNumber(v) != 0;
            }

            return string.Equals(ToText(v), "true", StringComparison.OrdinalIgnoreCase);
        }

        private static string ToText(object v) => v == null ? "" : v is string ? (string)v : FormatValue(v, null);

        /// <summary>Shows a value the way a report field does: dates short, amounts with two decimals.</summary>
        public static string FormatValue(object v, string format)
        {
            if (v == null || v is DBNull)
            {
                return "";
            }

            if (v is string)
            {
                return (string)v;
            }

            if (!string.IsNullOrEmpty(format) && v is IFormattable)
            {
                return ((IFormattable)v).ToString(format, CultureInfo.CurrentCulture);
            }

            if (v is DateTime)
            {
                DateTime d = (DateTime)v;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString("g");
            }

            if (v is bool)
            {
                return (bool)v ? "Ναι" : "Όχι";
            }

            if (v is decimal || v is double || v is float)
            {
                decimal d = Convert.ToDecimal(v);
                return v is decimal && d == decimal.Truncate(d) ? d.ToString(CultureInfo.CurrentCulture) : d.ToString("N2", CultureInfo.CurrentCulture);
            }

            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }
    }
}
