using System.Runtime.Serialization;

namespace DevExpress.XtraReports.Web.ReportDesigner.DataContracts {
    /// <summary>
    /// Names a report data source and the id that the layout uses for it.
    /// </summary>
    [DataContract]
    public class DataSourceRefInfo {
        [DataMember(Name = "name")]
        public string Name { get; set; }
        [DataMember(Name = "ref")]
        public string Ref { get; set; }
    }
}
