// Stands in for Microsoft ReportViewer (Microsoft.Reporting.WinForms): a report definition (.rdlc) embedded
// in the calling assembly, bound to named data sources; undeclared data sources are refused.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private string resource;
        private Assembly assembly;
        internal ReportViewer Viewer;

        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        public string ReportEmbeddedResource
        {
            get { return resource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                resource = value;
                assembly = Assembly.GetCallingAssembly();
            }
        }

        public void Refresh()
        {
            Viewer?.RefreshReport();
        }

        internal XElement Definition { get; private set; }

        internal void Load()
        {
            var asm = assembly.GetManifestResourceNames().Contains(resource) ? assembly : Assembly.GetEntryAssembly();
            var stream = asm?.GetManifestResourceStream(resource);
            if (stream == null)
                throw new InvalidOperationException("The report definition '" + resource + "' has not been found.");
            using (stream)
                Definition = XElement.Load(stream);
            var declared = Definition.Elements(Ns + "DataSets").Elements(Ns + "DataSet").Select(d => (string)d.Attribute("Name")).ToList();
            foreach (var ds in DataSources)
                if (!declared.Contains(ds.Name))
                    throw new InvalidOperationException("The report does not declare a data set named '" + ds.Name + "'.");
        }

        internal XNamespace Ns { get { return Definition.Name.Namespace; } }

        internal List<object> Rows(string dataSet)
        {
            var ds = DataSources.LastOrDefault(d => d.Name == dataSet);
            return ds?.Value is IEnumerable e ? e.Cast<object>().ToList() : new List<object>();
        }

        /// <summary>Evaluates a text run: a literal, =Fields!X.Value of the current row, or =First(Fields!X.Value, "DataSet").</summary>
        internal string Evaluate(string expr, string dataSet, object row)
        {
            if (expr == null || !expr.StartsWith("="))
                return expr ?? string.Empty;
            var m = Regex.Match(expr, @"^=\s*(?:First\(\s*)?Fields!(\w+)\.Value\s*(?:,\s*""(\w+)""\s*\))?\s*$");
            // Any other expression is shown as its raw text here; ReportViewer evaluates full
            // report expressions.
            if (!m.Success)
                return expr;
            string field = m.Groups[1].Value;
            if (m.Groups[2].Success)
                row = Rows(m.Groups[2].Value).FirstOrDefault();
            string dataField = Definition.Elements(Ns + "DataSets").Elements(Ns + "DataSet")
                .Where(d => (string)d.Attribute("Name") == (m.Groups[2].Success ? m.Groups[2].Value : dataSet))
                .Elements(Ns + "Fields").Elements(Ns + "Field").Where(f => (string)f.Attribute("Name") == field)
                .Select(f => (string)f.Element(Ns + "DataField")).FirstOrDefault() ?? field;
            var prop = row == null ? null : TypeDescriptor.GetProperties(row)[dataField];
            return Convert.ToString(prop?.GetValue(row)) ?? string.Empty;
        }
    }
}
