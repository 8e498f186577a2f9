/*
 * Data contract with two flags, serialized under the camel-case names given in DataMember rather
 * than the property names.
 */
using System.Runtime.Serialization;

namespace DevExpress.XtraReports.Web.ReportDesigner {

    [DataContract]
    public class ReportDesignerModelInternals {
        [DataMember(Name = "isReportServer")]
        public bool IsReportServer { get; set; }
        [DataMember(Name = "ignoreAceLibsRedirectFromDX")]
        public bool IgnoreAceLibsRedirectFromDX { get; set; }
    }
}
