/*
 * Stand-in for the native engine's result-set filter language: comparisons
 * `attriplex op 'literal'` (or "literal"; a doubled quote inside is a quote) with op one of =, <>,
 * >=, <=, grouped by parentheses and joined by `und` (binds first) and `oder`.
 */
using System;
using System.Linq;
using System.Text;

namespace Torderel.Pws.Lug.Engine.Store
{
    public sealed class Filter
    {
        private sealed class Node
        {
            public Node Left, Right;
            public bool And;
            public string Attriplex, Op, Literal;
        }

        private readonly Node root;
        private readonly string text;
        private int pos;

        private Filter(string text)
        {
            this.text = text ?? string.Empty;
            try
            {
                root = this.text.Trim().Length == 0 ? null : ParseOr();
                Skip();
                if (pos < this.text.Length) throw Fail();
            }
            catch (FormatException e)
            {
                Error = e.Message;
            }
        }

        public string Text => text;
        /// <summary>The syntax error of a malformed filter, else null.</summary>
        public string Error { get; }

        public static Filter Parse(string text) => new Filter(text);

        /// <summary>The conjunction of the given filters' texts, itself a filter text.</summary>
        public static string Combine(params Filter[] filters) =>
            string.Join(" und ", filters.Where(f => f != null && f.text.Trim().Length > 0).Select(f => "(" + f.text + ")"));

        /// <summary>Evaluates the filter; compare(attriplex, op, literal) decides each comparison.</summary>
        public bool Matches(Func<string, string, string, bool> compare) => root == null || Eval(root, compare);

        private static bool Eval(Node n, Func<string, string, string, bool> compare)
        {
            if (n.Op != null) return compare(n.Attriplex, n.Op, n.Literal);
            return n.And ? Eval(n.Left, compare) && Eval(n.Right, compare) : Eval(n.Left, compare) || Eval(n.Right, compare);
        }

        private Node ParseOr()
        {
            Node n = ParseAnd();
            while (Word("oder")) n = new Node { Left = n, Right = ParseAnd() };
            return n;
        }

        private Node ParseAnd()
        {
            Node n = ParseTerm();
            while (Word("und")) n = new Node { Left = n, Right = ParseTerm(), And = true };
            return n;
        }

        private Node ParseTerm()
        {
            Skip();
            if (pos < text.Length && text[pos] == '(')
            {
                pos++;
                Node inner = ParseOr();
                Skip();
                if (pos >= text.Length || text[pos++] != ')') throw Fail();
                return inner;
            }
            int start = pos;
            while (pos < text.Length && "=<>()'\"".IndexOf(text[pos]) < 0) pos++;
            var n = new Node { Attriplex = text.Substring(start, pos - start).Trim() };
            n.Op = new[] { "<>", ">=", "<=", "=" }.FirstOrDefault(o => string.CompareOrdinal(text, pos, o, 0, o.Length) == 0);
            if (n.Attriplex.Length == 0 || n.Op == null) throw Fail();
            pos += n.Op.Length;
            Skip();
            if (pos >= text.Length || (text[pos] != '\'' && text[pos] != '"')) throw Fail();
            char quote = text[pos++];
            var literal = new StringBuilder();
            while (true)
            {
                if (pos >= text.Length) throw Fail();
                if (text[pos] == quote && (pos + 1 >= text.Length || text[pos + 1] != quote)) break;
                if (text[pos] == quote) pos++;
                literal.Append(text[pos++]);
            }
            pos++;
            n.Literal = literal.ToString();
            return n;
        }

        private bool Word(string word)
        {
            Skip();
            int end = pos + word.Length;
            if (end >= text.Length || string.Compare(text, pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0
                || !(char.IsWhiteSpace(text[end]) || text[end] == '(')) return false;
            pos = end;
            return true;
        }

        private void Skip()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
        }

        private FormatException Fail() => new FormatException($"Filter '{text}': syntax error at position {pos + 1}.");
    }
}
