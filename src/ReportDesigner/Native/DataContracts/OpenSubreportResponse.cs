/*
 * Carries an opened report back to the designer: its layout, its data sources in client form, and
 * each data source's name and layout id, all serialized under camel-case member names.
 */
using System.Runtime.Serialization;
using DevExpress.XtraPrinting.WebClientUIControl.DataContracts;
using DevExpress.XtraReports.Web.ReportDesigner.DataContracts;

namespace DevExpress.XtraReports.Web.ReportDesigner.Native.DataContracts {
    [DataContract]
    public class OpenSubreportResponse {
        [DataMember(Name = "reportLayout")]
        public string ReportLayout { get; set; }
        [DataMember(Name = "dataSources")]
        public DataSourceInfo[] DataSources { get; set; }
        [DataMember(Name = "dataSourceRefInfo")]
        public DataSourceRefInfo[] DataSourceRefInfo { get; set; }
    }
}
