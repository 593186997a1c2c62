// Stands in for DevExpress data types (DevExpress.Data, DevExpress.Data.Filtering): summaries, unbound types, filter criteria.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    internal static class FieldReader
    {
        // Reads "A.B.C" from an object by reflection; null when a step is missing or null.
        public static object GetValue(object row, string path)
        {
            if (row == null || string.IsNullOrEmpty(path)) return null;
            object v = row;
            foreach (string part in path.Split('.'))
            {
                if (v == null) return null;
                if (v is System.Data.DataRowView drv) { v = drv.Row.Table.Columns.Contains(part) ? drv[part] : null; if (v is DBNull) v = null; continue; }
                PropertyInfo p = v.GetType().GetProperty(part, BindingFlags.Public | BindingFlags.Instance);
                if (p != null) { v = p.GetValue(v, null); continue; }
                FieldInfo f = v.GetType().GetField(part, BindingFlags.Public | BindingFlags.Instance);
                v = f != null ? f.GetValue(v) : null;
            }
            return v;
        }
    }
}

namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator
    {
        internal abstract object Evaluate(object row);
        internal bool Fit(object row) { return Evaluate(row) is bool b && b; }

        // Reads criteria made of [Property], ? (the next parameter), 'text', numbers, (...) and Contains/StartsWith/EndsWith(...).
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(criteria)) return null;
            var p = new Parser { s = criteria, args = parameters ?? new object[0] };
            CriteriaOperator c = p.Operand();
            p.Skip();
            // Text left after the first operand, as in "[A] = 1", ends in a FormatException here.
            // In DevExpress the criteria syntax accepts comparison and logical operators such as
            // =, > and And.
            if (p.pos < criteria.Length) throw new FormatException("Błąd w kryterium: " + criteria);
            return c;
        }

        internal static int Compare(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a is DateTime || b is DateTime) return Convert.ToDateTime(a).CompareTo(Convert.ToDateTime(b));
            if (a is string || b is string) return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
            return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
        }

        class Parser
        {
            public string s; public object[] args; public int pos; int arg;
            public void Skip() { while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++; }
            bool Eat(char c) { Skip(); if (pos < s.Length && s[pos] == c) { pos++; return true; } return false; }
            FormatException Error() { return new FormatException("Błąd w kryterium: " + s); }

            public CriteriaOperator Operand()
            {
                Skip();
                if (pos >= s.Length) throw Error();
                char c = s[pos];
                if (Eat('(')) { CriteriaOperator e = Operand(); if (!Eat(')')) throw Error(); return e; }
                if (c == '[') { int end = s.IndexOf(']', pos); if (end < 0) throw Error(); string name = s.Substring(pos + 1, end - pos - 1); pos = end + 1; return new OperandProperty(name); }
                if (Eat('?')) return new OperandValue(arg < args.Length ? args[arg++] : null);
                if (c == '\'')
                {
                    var sb = new System.Text.StringBuilder();
                    for (pos++; pos < s.Length; pos++)
                    {
                        if (s[pos] == '\'') { if (pos + 1 < s.Length && s[pos + 1] == '\'') pos++; else break; }
                        sb.Append(s[pos]);
                    }
                    pos++;
                    return new OperandValue(sb.ToString());
                }
                int start = pos;
                while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '.' || s[pos] == '-')) pos++;
                string word = s.Substring(start, pos - start);
                if (decimal.TryParse(word, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d)) return new OperandValue(d);
                if (word.Length == 0 || !Eat('(')) throw Error();
                var ops = new List<CriteriaOperator>();
                if (!Eat(')')) { do ops.Add(Operand()); while (Eat(',')); if (!Eat(')')) throw Error(); }
                return new FunctionOperator(word, ops);
            }
        }
    }

    class OperandProperty : CriteriaOperator
    {
        readonly string name;
        public OperandProperty(string name) { this.name = name; }
        internal override object Evaluate(object row) { return FieldReader.GetValue(row, name); }
    }

    class OperandValue : CriteriaOperator
    {
        readonly object value;
        public OperandValue(object value) { this.value = value; }
        internal override object Evaluate(object row) { return value; }
    }

    class FunctionOperator : CriteriaOperator
    {
        readonly string name; readonly List<CriteriaOperator> ops;
        public FunctionOperator(string name, List<CriteriaOperator> ops) { this.name = name; this.ops = ops; }
        internal override object Evaluate(object row)
        {
            // Only Contains, StartsWith and EndsWith with two arguments are evaluated in this
            // stub. Any other function throws NotSupportedException when it is evaluated, not at
            // Parse, whereas DevExpress knows many more functions.
            if (ops.Count != 2) throw new NotSupportedException("Nieznana funkcja: " + name);
            object v = ops[0].Evaluate(row);
            string a = Convert.ToString(v) ?? "", b = Convert.ToString(ops[1].Evaluate(row)) ?? "";
            switch (name.ToLowerInvariant())
            {
                case "contains": return v != null && a.IndexOf(b, StringComparison.CurrentCultureIgnoreCase) >= 0;
                case "startswith": return v != null && a.StartsWith(b, StringComparison.CurrentCultureIgnoreCase);
                case "endswith": return v != null && a.EndsWith(b, StringComparison.CurrentCultureIgnoreCase);
            }
            throw new NotSupportedException("Nieznana funkcja: " + name);
        }
    }

    // Fits the rows whose property lies between the two values, both ends included.
    public class BetweenOperator : CriteriaOperator
    {
        readonly string property; readonly object begin, end;
        public BetweenOperator(string propertyName, object beginValue, object endValue) { property = propertyName; begin = beginValue; end = endValue; }
        internal override object Evaluate(object row)
        {
            object v = FieldReader.GetValue(row, property);
            return v != null && Compare(v, begin) >= 0 && Compare(v, end) <= 0;
        }
    }
}
