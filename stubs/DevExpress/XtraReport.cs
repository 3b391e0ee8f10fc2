// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI, .Parameters), outside code that
// no registry serves: only the members the project calls. A report renders nothing here; it keeps
// its layout, data source and parameters, and records each document it creates and each printer it
// is sent to, so the code runs up to the point of printing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        /// <summary>The parameter with that name, or null if the report has none.</summary>
        public Parameter this[string name]
        {
            get { return this.FirstOrDefault(p => p.Name == name); }
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraReports.Parameters;

    public class XtraReport : IDisposable
    {
        private readonly ParameterCollection parameters = new ParameterCollection();
        private readonly List<string> impresiones = new List<string>();

        public XtraReport()
        {
            RequestParameters = true;
        }

        public object DataSource { get; set; }
        public bool RequestParameters { get; set; }
        public ParameterCollection Parameters { get { return parameters; } }

        /// <summary>The layout last loaded, as given.</summary>
        public byte[] Layout { get; private set; }
        /// <summary>How many times the document was created.</summary>
        public int DocumentosCreados { get; private set; }
        /// <summary>The printers the report was sent to, in order.</summary>
        public IList<string> Impresiones { get { return impresiones; } }

        public void LoadLayout(Stream stream)
        {
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                Layout = ms.ToArray();
            }
        }

        public void CreateDocument()
        {
            DocumentosCreados++;
        }

        public void Print(string printerName)
        {
            if (DocumentosCreados == 0) CreateDocument();
            impresiones.Add(printerName);
        }

        public void Dispose()
        {
        }
    }
}
