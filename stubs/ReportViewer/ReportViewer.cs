// Stand-in for the ReportViewer control (Microsoft.Reporting.WinForms), a report renderer that no
// registry here serves. It renders no layout: it reads the report parameters declared in the
// embedded RDLC definition, and RefreshReport shows the parameter values and each data source's
// rows in plain grids, so that a user sees the report's data.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Value = value; }
        public string Name { get; private set; }
        public string Value { get; private set; }
    }

    public class ReportParameterInfo
    {
        public ReportParameterInfo(string name) { Name = name; Values = new List<string>(); }
        public string Name { get; private set; }
        public IList<string> Values { get; private set; }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        public ReportParameterInfoCollection(IList<ReportParameterInfo> list) : base(list) { }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        private string _reportEmbeddedResource;
        private Assembly _resourceAssembly;
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();
        private readonly ReportDataSourceCollection _dataSources = new ReportDataSourceCollection();

        /// <summary>The definition's resource name, looked up in the assembly that sets it.</summary>
        public string ReportEmbeddedResource
        {
            get { return _reportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _reportEmbeddedResource = value; _resourceAssembly = Assembly.GetCallingAssembly(); }
        }

        public ReportDataSourceCollection DataSources { get { return _dataSources; } }

        /// <summary>The definition's ReportParameters in their order, with the values set so far.</summary>
        public ReportParameterInfoCollection GetParameters()
        {
            List<ReportParameterInfo> infos = new List<ReportParameterInfo>();
            using (Stream stream = _resourceAssembly.GetManifestResourceStream(_reportEmbeddedResource))
            {
                if (stream == null)
                {
                    throw new InvalidOperationException("The report definition '" + _reportEmbeddedResource + "' has not been specified");
                }
                foreach (XElement element in XDocument.Load(stream).Descendants().Where(e => e.Name.LocalName == "ReportParameter"))
                {
                    ReportParameterInfo info = new ReportParameterInfo((string)element.Attribute("Name"));
                    string value;
                    if (_values.TryGetValue(info.Name, out value))
                    {
                        // Only values given through SetParameters are listed; defaults in the
                        // definition are not read, unlike ReportViewer, which also reports them.
                        info.Values.Add(value);
                    }
                    infos.Add(info);
                }
            }
            return new ReportParameterInfoCollection(infos);
        }

        /// <summary>
        /// Any name is accepted, even one the definition does not declare, whereas ReportViewer
        /// throws for a parameter that is not defined in the report.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                _values[parameter.Name] = parameter.Value;
            }
        }
    }

    public class ReportViewer : UserControl
    {
        private LocalReport _localReport = new LocalReport();
        private readonly FlowLayoutPanel _page = new FlowLayoutPanel();

        public ReportViewer()
        {
            _page.Dock = DockStyle.Fill;
            _page.AutoScroll = true;
            _page.FlowDirection = FlowDirection.TopDown;
            _page.WrapContents = false;
            Controls.Add(_page);
        }

        public LocalReport LocalReport { get { return _localReport; } }

        public void Reset()
        {
            _localReport = new LocalReport();
            ClearPage();
        }

        /// <summary>Disposes the shown grids, so none stays bound to a data source that changes.</summary>
        private void ClearPage()
        {
            while (_page.Controls.Count > 0)
            {
                _page.Controls[0].Dispose();
            }
        }

        /// <summary>Shows the parameters, then one grid per data source.</summary>
        public void RefreshReport()
        {
            // Runs at once on the calling thread, unlike ReportViewer, which renders in the
            // background.
            ClearPage();
            if (_localReport.ReportEmbeddedResource == null)
            {
                return;
            }
            Label parameters = new Label();
            parameters.AutoSize = true;
            parameters.Text = string.Join(Environment.NewLine, _localReport.GetParameters()
                .Where(info => info.Values.Count > 0 && info.Values[0] != "")
                .Select(info => info.Name + ": " + info.Values[0]).ToArray());
            _page.Controls.Add(parameters);
            // Every data source gets a grid, whatever its name, while ReportViewer binds data
            // sources by the dataset names in the definition.
            foreach (ReportDataSource dataSource in _localReport.DataSources)
            {
                DataGridView grid = new DataGridView();
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.RowHeadersVisible = false;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                grid.Width = Math.Max(200, ClientSize.Width - 30);
                grid.Height = 220;
                grid.DataSource = dataSource.Value;
                _page.Controls.Add(grid);
            }
        }
    }
}
