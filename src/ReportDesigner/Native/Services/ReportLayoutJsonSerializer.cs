using System.Collections.Generic;
using System.IO;
using System.Xml;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;

namespace DevExpress.XtraReports.Web.ReportDesigner.Native.Services {
    /// <summary>
    /// Converts between a report's XML layout and the JSON layout that the designer edits.
    /// </summary>
    public static class ReportLayoutJsonSerializer {
        /// <summary>
        /// Each data source gets an id, kept in bindingIds and written as the Id attribute of its
        /// layout element; the report ignores that attribute when the layout is loaded back.
        /// </summary>
        public static string GenerateReportLayoutJson(XtraReport report, out IDictionary<object, string> bindingIds) {
            var document = new XmlDocument();
            using(var stream = new MemoryStream()) {
                report.SaveLayoutToXml(stream);
                stream.Position = 0;
                document.Load(stream);
            }
            bindingIds = new Dictionary<object, string>();
            XmlNodeList dataSourceElements = document.GetElementsByTagName("DataSource");
            for(int i = 0; i < report.DataSources.Count; i++) {
                string id = "dataSource" + (i + 1);
                bindingIds.Add(report.DataSources[i], id);
                ((XmlElement)dataSourceElements[i]).SetAttribute("Id", id);
            }
            return JsonConvert.SerializeXmlNode(document);
        }

        public static byte[] LoadFromJsonAndReturnXml(string json) {
            XmlDocument document = JsonConvert.DeserializeXmlNode(json);
            using(var stream = new MemoryStream()) {
                document.Save(stream);
                return stream.ToArray();
            }
        }
    }
}
