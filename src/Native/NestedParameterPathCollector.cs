namespace DevExpress.XtraReports.Web.Native {
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraReports.UI;

    public class NestedParameterPathCollector {
        /// <summary>
        /// Each parameter of the report with its path, which is the parameter's name.
        /// </summary>
        public IEnumerable<KeyValuePair<string, Parameter>> EnumerateParameters(XtraReport report) {
            return report.Parameters.Select(x => new KeyValuePair<string, Parameter>(x.Name, x));
        }
    }
}
