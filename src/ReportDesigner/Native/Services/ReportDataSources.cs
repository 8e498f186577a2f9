using System.Collections.Generic;

namespace DevExpress.XtraReports.Web.ReportDesigner.Native.Services {
    /// <summary>
    /// A report's data source objects by their binding ids.
    /// </summary>
    public class ReportDataSources {
        public IDictionary<string, object> DataSources { get; set; }
    }
}
