// Part of the stand-in for DevExpress.XtraGrid (DevExpress is served by no registry): evaluates a view's
// ActiveFilterString, written in DevExpress' criteria language, against a row. It knows what the
// callers write: [Field], 'text' ('' for a quote), #date#, numbers, True/False/Null, = == <> != < <= > >=,
// LIKE / NOT LIKE with % and _, IS NULL, IN (...), BETWEEN (a, b), AND, OR, NOT, parentheses and the
// functions Contains, StartsWith, EndsWith, IsNullOrEmpty, Lower, Upper. Text compares ignoring case,
// as the grid's filter does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.XtraGrid.Views.Base
{
    internal abstract class FilterNode
    {
        /// <summary>The value of this node for a row; <paramref name="field"/> gives a field's value.</summary>
        public abstract object Evaluate(Func<string, object> field);

        public bool IsTrue(Func<string, object> field) => Evaluate(field) is bool b && b;

        static readonly Dictionary<string, FilterNode> cache = new Dictionary<string, FilterNode>();

        /// <summary>The parsed criteria; a malformed string throws FormatException.</summary>
        public static FilterNode Parse(string criteria)
        {
            lock (cache)
            {
                if (cache.TryGetValue(criteria, out var node)) return node;
                node = new FilterParser(criteria).ParseAll();
                if (cache.Count > 200) cache.Clear();
                cache[criteria] = node;
                return node;
            }
        }

        internal static bool IsNull(object v) => v == null || v is DBNull;

        /// <summary>Compares two values as the filter does: numbers as numbers, dates as dates, text ignoring case.</summary>
        internal static int? Compare(object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b) ? 0 : (int?)null;
            if (a is Enum) a = b is string ? a.ToString() : Convert.ToInt64(a, CultureInfo.InvariantCulture);
            if (b is Enum) b = a is string ? b.ToString() : Convert.ToInt64(b, CultureInfo.InvariantCulture);
            if (a is bool || b is bool)
            {
                var ba = ToBool(a); var bb = ToBool(b);
                return ba.HasValue && bb.HasValue ? ba.Value.CompareTo(bb.Value) : (int?)null;
            }
            if (a is DateTime || b is DateTime)
            {
                var da = ToDate(a); var db = ToDate(b);
                return da.HasValue && db.HasValue ? da.Value.CompareTo(db.Value) : (int?)null;
            }
            if (a is TimeSpan ta && b is TimeSpan tb) return ta.CompareTo(tb);
            if (IsNumber(a) || IsNumber(b))
            {
                var na = ToDecimal(a); var nb = ToDecimal(b);
                if (na.HasValue && nb.HasValue) return na.Value.CompareTo(nb.Value);
            }
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCultureIgnoreCase);
        }

        static bool IsNumber(object v) => v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal;

        static decimal? ToDecimal(object v)
        {
            if (IsNumber(v)) { try { return Convert.ToDecimal(v, CultureInfo.InvariantCulture); } catch (OverflowException) { return null; } }
            if (v is string s && decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out var d)) return d;
            if (v is string s2 && decimal.TryParse(s2, NumberStyles.Any, CultureInfo.CurrentCulture, out var d2)) return d2;
            return null;
        }

        static bool? ToBool(object v)
        {
            if (v is bool b) return b;
            if (v is string s && bool.TryParse(s, out var r)) return r;
            if (IsNumber(v)) return ToDecimal(v) != 0;
            return null;
        }

        internal static DateTime? ToDate(object v)
        {
            if (v is DateTime d) return d;
            if (v is DateTimeOffset o) return o.DateTime;
            if (v is string s)
            {
                if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out var r)) return r;
                if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out r)) return r;
            }
            return null;
        }

        internal static string Text(object v) => IsNull(v) ? null : Convert.ToString(v, CultureInfo.CurrentCulture);
    }

    sealed class ConstantNode : FilterNode
    {
        readonly object value;
        public ConstantNode(object value) { this.value = value; }
        public override object Evaluate(Func<string, object> field) => value;
    }

    sealed class FieldNode : FilterNode
    {
        readonly string name;
        public FieldNode(string name) { this.name = name; }
        public override object Evaluate(Func<string, object> field) => field(name);
    }

    sealed class NotNode : FilterNode
    {
        readonly FilterNode operand;
        public NotNode(FilterNode operand) { this.operand = operand; }
        public override object Evaluate(Func<string, object> field) => !operand.IsTrue(field);
    }

    sealed class LogicalNode : FilterNode
    {
        readonly bool and;
        readonly FilterNode left, right;
        public LogicalNode(bool and, FilterNode left, FilterNode right) { this.and = and; this.left = left; this.right = right; }
        public override object Evaluate(Func<string, object> field) =>
            and ? left.IsTrue(field) && right.IsTrue(field) : left.IsTrue(field) || right.IsTrue(field);
    }

    sealed class CompareNode : FilterNode
    {
        readonly string op;
        readonly FilterNode left, right;
        public CompareNode(string op, FilterNode left, FilterNode right) { this.op = op; this.left = left; this.right = right; }

        public override object Evaluate(Func<string, object> field)
        {
            var a = left.Evaluate(field);
            var b = right.Evaluate(field);
            var c = Compare(a, b);
            switch (op)
            {
                case "=": return c == 0;
                case "<>": return c != 0;
                case "<": return c < 0;
                case "<=": return c <= 0;
                case ">": return c > 0;
                case ">=": return c >= 0;
                default: throw new InvalidOperationException(op);
            }
        }
    }

    sealed class LikeNode : FilterNode
    {
        readonly FilterNode value, pattern;
        public LikeNode(FilterNode value, FilterNode pattern) { this.value = value; this.pattern = pattern; }

        public override object Evaluate(Func<string, object> field)
        {
            var text = Text(value.Evaluate(field));
            var p = Text(pattern.Evaluate(field));
            if (text == null || p == null) return false;
            var regex = "^" + Regex.Escape(p).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }

    sealed class IsNullNode : FilterNode
    {
        readonly FilterNode operand;
        public IsNullNode(FilterNode operand) { this.operand = operand; }
        public override object Evaluate(Func<string, object> field) => IsNull(operand.Evaluate(field));
    }

    sealed class InNode : FilterNode
    {
        readonly FilterNode operand;
        readonly List<FilterNode> values;
        public InNode(FilterNode operand, List<FilterNode> values) { this.operand = operand; this.values = values; }
        public override object Evaluate(Func<string, object> field)
        {
            var v = operand.Evaluate(field);
            return values.Any(n => Compare(v, n.Evaluate(field)) == 0);
        }
    }

    sealed class BetweenNode : FilterNode
    {
        readonly FilterNode operand, low, high;
        public BetweenNode(FilterNode operand, FilterNode low, FilterNode high) { this.operand = operand; this.low = low; this.high = high; }
        public override object Evaluate(Func<string, object> field)
        {
            var v = operand.Evaluate(field);
            return Compare(v, low.Evaluate(field)) >= 0 && Compare(v, high.Evaluate(field)) <= 0;
        }
    }

    sealed class FunctionNode : FilterNode
    {
        readonly string name;
        readonly List<FilterNode> args;
        public FunctionNode(string name, List<FilterNode> args) { this.name = name; this.args = args; }

        public override object Evaluate(Func<string, object> field)
        {
            var values = args.Select(a => a.Evaluate(field)).ToArray();
            string Arg(int i) => i < values.Length ? Text(values[i]) : null;
            switch (name.ToLowerInvariant())
            {
                case "contains": return Arg(0) != null && Arg(1) != null && Arg(0).IndexOf(Arg(1), StringComparison.CurrentCultureIgnoreCase) >= 0;
                case "startswith": return Arg(0) != null && Arg(1) != null && Arg(0).StartsWith(Arg(1), StringComparison.CurrentCultureIgnoreCase);
                case "endswith": return Arg(0) != null && Arg(1) != null && Arg(0).EndsWith(Arg(1), StringComparison.CurrentCultureIgnoreCase);
                case "isnullorempty": return string.IsNullOrEmpty(Arg(0));
                case "lower": return Arg(0)?.ToLower();
                case "upper": return Arg(0)?.ToUpper();
                case "len": return Arg(0)?.Length;
                case "trim": return Arg(0)?.Trim();
                // Only these eight functions are known here. Other functions of the DevExpress
                // criteria language, such as Iif, Concat or Substring, parse in this stub but
                // throw FormatException only when a row is evaluated.
                default: throw new FormatException("Unknown filter function " + name);
            }
        }
    }

    sealed class FilterParser
    {
        readonly string s;
        int pos;

        public FilterParser(string s) { this.s = s ?? string.Empty; }

        public FilterNode ParseAll()
        {
            var node = ParseOr();
            SkipSpace();
            if (pos < s.Length) throw Error("unexpected text");
            return node;
        }

        FormatException Error(string what) => new FormatException($"Filter '{s}': {what} at {pos}");

        void SkipSpace() { while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++; }

        bool Keyword(string word)
        {
            SkipSpace();
            if (string.Compare(s, pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            var end = pos + word.Length;
            if (end < s.Length && (char.IsLetterOrDigit(s[end]) || s[end] == '_')) return false;
            pos = end;
            return true;
        }

        bool Symbol(string symbol)
        {
            SkipSpace();
            if (string.CompareOrdinal(s, pos, symbol, 0, symbol.Length) != 0) return false;
            pos += symbol.Length;
            return true;
        }

        void Expect(string symbol) { if (!Symbol(symbol)) throw Error("'" + symbol + "' expected"); }

        FilterNode ParseOr()
        {
            var left = ParseAnd();
            while (Keyword("OR") || Symbol("||")) left = new LogicalNode(false, left, ParseAnd());
            return left;
        }

        FilterNode ParseAnd()
        {
            var left = ParseNot();
            while (Keyword("AND") || Symbol("&&")) left = new LogicalNode(true, left, ParseNot());
            return left;
        }

        FilterNode ParseNot()
        {
            if (Keyword("NOT")) return new NotNode(ParseNot());
            SkipSpace();
            if (pos < s.Length && s[pos] == '!' && (pos + 1 >= s.Length || s[pos + 1] != '=')) { pos++; return new NotNode(ParseNot()); }
            return ParseComparison();
        }

        FilterNode ParseComparison()
        {
            var left = ParseOperand();
            foreach (var op in new[] { "<>", "!=", "==", "<=", ">=", "=", "<", ">" })
            {
                if (!Symbol(op)) continue;
                var normal = op == "!=" ? "<>" : op == "==" ? "=" : op;
                return new CompareNode(normal, left, ParseOperand());
            }
            var save = pos;
            var negate = Keyword("NOT");
            FilterNode node = null;
            if (Keyword("LIKE")) node = new LikeNode(left, ParseOperand());
            else if (Keyword("IN"))
            {
                Expect("(");
                var values = new List<FilterNode> { ParseOperand() };
                while (Symbol(",")) values.Add(ParseOperand());
                Expect(")");
                node = new InNode(left, values);
            }
            else if (Keyword("BETWEEN"))
            {
                Expect("(");
                var low = ParseOperand();
                Expect(",");
                var high = ParseOperand();
                Expect(")");
                node = new BetweenNode(left, low, high);
            }
            else if (!negate && Keyword("IS"))
            {
                var not = Keyword("NOT");
                if (!Keyword("NULL")) throw Error("NULL expected");
                node = new IsNullNode(left);
                return not ? new NotNode(node) : node;
            }
            if (node == null) { pos = save; return left; }
            return negate ? new NotNode(node) : node;
        }

        FilterNode ParseOperand()
        {
            SkipSpace();
            if (pos >= s.Length) throw Error("operand expected");
            var c = s[pos];
            if (c == '(')
            {
                pos++;
                var inner = ParseOr();
                Expect(")");
                return inner;
            }
            if (c == '[')
            {
                var end = s.IndexOf(']', pos + 1);
                if (end < 0) throw Error("']' expected");
                var name = s.Substring(pos + 1, end - pos - 1);
                pos = end + 1;
                return new FieldNode(name);
            }
            if (c == '\'')
            {
                var sb = new StringBuilder();
                pos++;
                while (true)
                {
                    if (pos >= s.Length) throw Error("closing quote expected");
                    if (s[pos] == '\'')
                    {
                        if (pos + 1 < s.Length && s[pos + 1] == '\'') { sb.Append('\''); pos += 2; continue; }
                        pos++;
                        break;
                    }
                    sb.Append(s[pos++]);
                }
                return new ConstantNode(sb.ToString());
            }
            if (c == '#')
            {
                var end = s.IndexOf('#', pos + 1);
                if (end < 0) throw Error("closing # expected");
                var text = s.Substring(pos + 1, end - pos - 1);
                pos = end + 1;
                var date = FilterNode.ToDate(text) ?? throw Error("date expected");
                return new ConstantNode(date);
            }
            if (char.IsDigit(c) || ((c == '-' || c == '.') && pos + 1 < s.Length && char.IsDigit(s[pos + 1])))
            {
                var start = pos++;
                while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.')) pos++;
                var text = s.Substring(start, pos - start);
                if (pos < s.Length && "mMfFdDlL".IndexOf(s[pos]) >= 0) pos++; // type suffixes
                if (text.Contains(".")) return new ConstantNode(decimal.Parse(text, CultureInfo.InvariantCulture));
                return new ConstantNode(long.Parse(text, CultureInfo.InvariantCulture));
            }
            if (char.IsLetter(c) || c == '_' || c == '^')
            {
                var start = pos;
                while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '_' || s[pos] == '.' || s[pos] == '^')) pos++;
                var word = s.Substring(start, pos - start);
                if (word.Equals("True", StringComparison.OrdinalIgnoreCase)) return new ConstantNode(true);
                if (word.Equals("False", StringComparison.OrdinalIgnoreCase)) return new ConstantNode(false);
                if (word.Equals("Null", StringComparison.OrdinalIgnoreCase)) return new ConstantNode(null);
                if (Symbol("("))
                {
                    var args = new List<FilterNode>();
                    if (!Symbol(")"))
                    {
                        args.Add(ParseOr());
                        while (Symbol(",")) args.Add(ParseOr());
                        Expect(")");
                    }
                    return new FunctionNode(word, args);
                }
                return new FieldNode(word); // a field may be named without brackets
            }
            // A '?' parameter placeholder, which the DevExpress criteria parser accepts, ends up
            // here in this stub and throws FormatException.
            throw Error("operand expected");
        }
    }
}
