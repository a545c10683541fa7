// Stand-in for the WQL query processor of a Windows computer's WMI service (a stand-in computer's, and this computer's
// in Local.cs): "select * from Class [where condition]" with =, <>, !=, <, >, <=, >=, LIKE (%, _, [...]), IS [NOT] NULL,
// AND, OR, NOT and parentheses. String literals take '...' or "..." with backslash escapes (so 'C:\\Windows' means
// C:\Windows); comparisons of text ignore case.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
namespace WMI
{
    public sealed class WqlQuery
    {
        public string ClassName { get; private set; }

        /// <summary>The property names the condition names (checked against the class).</summary>
        public HashSet<string> Names { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The property names the select list names (none for *).</summary>
        public List<string> Selected { get; } = new List<string>();

        public Func<IDictionary<string, object>, bool> Where { get; private set; } = _ => true;

        /// <summary>The value when the whole condition is "Name = value" (a lookup by key), else null.</summary>
        public string NameEquals { get; private set; }

        private readonly List<Token> _tokens;
        private int _position;

        private WqlQuery(string text)
        {
            _tokens = Tokenize(text);
        }

        /// <summary>Throws RemoteError(InvalidQuery) on text that is not such a query.</summary>
        public static WqlQuery Parse(string text)
        {
            var query = new WqlQuery(text ?? string.Empty);
            query.ParseSelect();
            return query;
        }

        private void ParseSelect()
        {
            // Only select queries are parsed; WMI's Associators of and References of queries give
            // InvalidQuery here.
            ExpectWord("select");
            if (Peek.Kind == Kind.Star)
                _position++;
            else
            {
                do Selected.Add(ExpectIdentifier()); while (Accept(Kind.Comma));
            }
            ExpectWord("from");
            ClassName = ExpectIdentifier();
            if (IsWord("where"))
            {
                _position++;
                var start = _position;
                Where = ParseOr();
                if (_position - start == 3 && _tokens[start].Text.Equals("Name", StringComparison.OrdinalIgnoreCase)
                    && _tokens[start + 1].Text == "=" && _tokens[start + 2].Kind == Kind.String)
                    NameEquals = _tokens[start + 2].Text;
            }
            // Event queries with WITHIN, GROUP BY or HAVING give InvalidQuery here, as any text
            // left after the condition does, unlike WMI, which accepts them.
            if (Peek.Kind != Kind.End)
                throw Invalid();
        }

        private Func<IDictionary<string, object>, bool> ParseOr()
        {
            var left = ParseAnd();
            while (IsWord("or"))
            {
                _position++;
                var l = left;
                var r = ParseAnd();
                left = o => l(o) || r(o);
            }
            return left;
        }

        private Func<IDictionary<string, object>, bool> ParseAnd()
        {
            var left = ParseNot();
            while (IsWord("and"))
            {
                _position++;
                var l = left;
                var r = ParseNot();
                left = o => l(o) && r(o);
            }
            return left;
        }

        private Func<IDictionary<string, object>, bool> ParseNot()
        {
            if (IsWord("not"))
            {
                _position++;
                var inner = ParseNot();
                return o => !inner(o);
            }
            if (Accept(Kind.Open))
            {
                var inner = ParseOr();
                if (!Accept(Kind.Close))
                    throw Invalid();
                return inner;
            }
            return ParseComparison();
        }

        private Func<IDictionary<string, object>, bool> ParseComparison()
        {
            var name = ExpectIdentifier();
            Names.Add(name);
            Func<IDictionary<string, object>, object> value = o =>
            {
                object v;
                return o.TryGetValue(name, out v) ? v : null;
            };

            if (IsWord("is"))
            {
                _position++;
                var negate = IsWord("not");
                if (negate) _position++;
                ExpectWord("null");
                return o => (value(o) == null) != negate;
            }
            if (IsWord("like"))
            {
                _position++;
                var pattern = Next();
                if (pattern.Kind != Kind.String)
                    throw Invalid();
                var regex = LikeToRegex(pattern.Text);
                return o => value(o) != null && regex.IsMatch(CimValue.ToText(value(o)));
            }

            // WQL's ISA operator is a word, not an Operator token, so a condition using it gives
            // InvalidQuery here, unlike WMI.
            var op = Next();
            if (op.Kind != Kind.Operator)
                throw Invalid();
            var literal = ParseLiteral();
            return o => Compare(value(o), op.Text, literal);
        }

        private object ParseLiteral()
        {
            var token = Next();
            switch (token.Kind)
            {
                case Kind.String:
                    return token.Text;
                case Kind.Number:
                    return decimal.Parse(token.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
                case Kind.Word:
                    if (token.Text.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                    if (token.Text.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
                    if (token.Text.Equals("null", StringComparison.OrdinalIgnoreCase)) return null;
                    break;
            }
            throw Invalid();
        }

        private static bool Compare(object value, string op, object literal)
        {
            if (value == null || literal == null)
            {
                var bothNull = value == null && literal == null;
                return op == "=" ? bothNull : (op == "<>" || op == "!=") && !bothNull;
            }

            int order;
            if (literal is string text)
                order = string.Compare(CimValue.ToText(value), text, StringComparison.OrdinalIgnoreCase);
            else if (literal is bool flag)
                order = value is bool b ? b.CompareTo(flag) : Convert.ToDecimal(value, CultureInfo.InvariantCulture).CompareTo(flag ? 1m : 0m);
            else
            {
                decimal number;
                if (value is bool b)
                    number = b ? 1 : 0;
                else if (!decimal.TryParse(CimValue.ToText(value), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    return false;
                order = number.CompareTo((decimal)literal);
            }

            switch (op)
            {
                case "=": return order == 0;
                case "<>":
                case "!=": return order != 0;
                case "<": return order < 0;
                case ">": return order > 0;
                case "<=": return order <= 0;
                case ">=": return order >= 0;
                default: throw Invalid();
            }
        }

        private static Regex LikeToRegex(string pattern)
        {
            var result = new StringBuilder("^");
            for (var i = 0; i < pattern.Length; i++)
            {
                var c = pattern[i];
                if (c == '%')
                    result.Append(".*");
                else if (c == '_')
                    result.Append('.');
                else if (c == '[')
                {
                    var end = pattern.IndexOf(']', i + 1);
                    if (end < 0)
                        throw Invalid();
                    var set = pattern.Substring(i + 1, end - i - 1);
                    result.Append('[').Append(set.StartsWith("^", StringComparison.Ordinal) ? "^" + Regex.Escape(set.Substring(1)) : Regex.Escape(set)).Append(']');
                    i = end;
                }
                else
                    result.Append(Regex.Escape(c.ToString()));
            }
            return new Regex(result.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        }

        private enum Kind { Word, String, Number, Operator, Star, Comma, Open, Close, End }

        private sealed class Token
        {
            public Kind Kind;
            public string Text;
        }

        private Token Peek => _tokens[_position];

        private Token Next() => _tokens[Math.Min(_position++, _tokens.Count - 1)];

        private bool Accept(Kind kind)
        {
            if (Peek.Kind != kind)
                return false;
            _position++;
            return true;
        }

        private bool IsWord(string word) => Peek.Kind == Kind.Word && Peek.Text.Equals(word, StringComparison.OrdinalIgnoreCase);

        private void ExpectWord(string word)
        {
            if (!IsWord(word))
                throw Invalid();
            _position++;
        }

        private string ExpectIdentifier()
        {
            var token = Next();
            if (token.Kind != Kind.Word)
                throw Invalid();
            return token.Text;
        }

        private static RemoteError Invalid() => new RemoteError(HResult.InvalidQuery, "Invalid query ");

        private static List<Token> Tokenize(string text)
        {
            var tokens = new List<Token>();
            var i = 0;
            while (i < text.Length)
            {
                var c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    var start = i;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_')) i++;
                    tokens.Add(new Token { Kind = Kind.Word, Text = text.Substring(start, i - start) });
                }
                else if (char.IsDigit(c) || (c == '-' && i + 1 < text.Length && char.IsDigit(text[i + 1])))
                {
                    var start = i++;
                    while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.')) i++;
                    tokens.Add(new Token { Kind = Kind.Number, Text = text.Substring(start, i - start) });
                }
                else if (c == '\'' || c == '"')
                {
                    var value = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= text.Length)
                            throw Invalid();
                        if (text[i] == '\\' && i + 1 < text.Length)
                        {
                            value.Append(text[i + 1]);
                            i += 2;
                        }
                        else if (text[i] == c)
                        {
                            i++;
                            break;
                        }
                        else
                            value.Append(text[i++]);
                    }
                    tokens.Add(new Token { Kind = Kind.String, Text = value.ToString() });
                }
                else
                {
                    var two = i + 1 < text.Length ? text.Substring(i, 2) : null;
                    if (two == "<>" || two == "!=" || two == "<=" || two == ">=")
                    {
                        tokens.Add(new Token { Kind = Kind.Operator, Text = two });
                        i += 2;
                        continue;
                    }
                    switch (c)
                    {
                        case '=':
                        case '<':
                        case '>':
                            tokens.Add(new Token { Kind = Kind.Operator, Text = c.ToString() });
                            break;
                        case '*': tokens.Add(new Token { Kind = Kind.Star, Text = "*" }); break;
                        case ',': tokens.Add(new Token { Kind = Kind.Comma, Text = "," }); break;
                        case '(': tokens.Add(new Token { Kind = Kind.Open, Text = "(" }); break;
                        case ')': tokens.Add(new Token { Kind = Kind.Close, Text = ")" }); break;
                        default: throw Invalid();
                    }
                    i++;
                }
            }
            tokens.Add(new Token { Kind = Kind.End, Text = string.Empty });
            return tokens;
        }
    }
}
