// Stand-in for the outside report engine's report and parameter classes: a plain report that
// holds a name, parameters, data sets and services, and reads and writes them as a plain XML layout.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Parameters {
    public class Parameter {
        public string Name { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
    }
}

namespace DevExpress.XtraReports.UI {
    public class XtraReport {
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public string Name { get; set; }
        public List<Parameter> Parameters { get; } = new List<Parameter>();
        public List<DataSet> DataSources { get; } = new List<DataSet>();

        public void AddService(Type serviceType, object service) {
            services[serviceType] = service;
        }
        public T GetService<T>() where T : class {
            object service;
            return services.TryGetValue(typeof(T), out service) ? (T)service : null;
        }

        /// <summary>
        /// Writes the layout: the name, each parameter's name, type and value (as invariant text),
        /// and each data set as its XML schema.
        /// </summary>
        public void SaveLayoutToXml(Stream stream) {
            new XElement("XtraReport", new XAttribute("Name", Name ?? string.Empty),
                new XElement("Parameters", Parameters.Select(p => new XElement("Parameter",
                    new XAttribute("Name", p.Name),
                    new XAttribute("Type", p.Type.FullName),
                    new XAttribute("Value", TypeDescriptor.GetConverter(p.Type).ConvertToInvariantString(p.Value) ?? string.Empty)))),
                new XElement("DataSources", DataSources.Select(ds => new XElement("DataSource", ds.GetXmlSchema()))))
                .Save(stream);
        }

        /// <summary>
        /// Reads a layout that SaveLayoutToXml wrote; attributes it does not know are skipped. The
        /// flag is taken for the callers' sake: this stand-in always loads the whole layout.
        /// </summary>
        public static XtraReport FromStream(Stream stream, bool loadState) {
            XElement root = XDocument.Load(stream).Root;
            var report = new XtraReport { Name = (string)root.Attribute("Name") };
            foreach(XElement element in root.Elements("Parameters").Elements("Parameter")) {
                Type type = Type.GetType((string)element.Attribute("Type"), true);
                report.Parameters.Add(new Parameter {
                    Name = (string)element.Attribute("Name"),
                    Type = type,
                    Value = TypeDescriptor.GetConverter(type).ConvertFromInvariantString((string)element.Attribute("Value"))
                });
            }
            foreach(XElement element in root.Elements("DataSources").Elements("DataSource")) {
                var dataSet = new DataSet();
                dataSet.ReadXmlSchema(new StringReader(element.Value));
                report.DataSources.Add(dataSet);
            }
            return report;
        }
    }
}
