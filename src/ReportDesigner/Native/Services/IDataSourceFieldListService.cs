using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web.ReportDesigner.DataContracts;

namespace DevExpress.XtraReports.Web.ReportDesigner.Native.Services {
    /// <summary>
    /// Describes a report's data sources; bindingIds maps each data source object to the id that
    /// the report's layout JSON uses for it.
    /// </summary>
    public interface IDataSourceFieldListService {
        ReportDataSources GetReportDataSources(XtraReport report, IDictionary<object, string> bindingIds, IDictionary<string, object> functionValues, bool includeFieldLists);
        DataSourceRefInfo[] GetReportDataSourceRefInfo(XtraReport report, IDictionary<object, string> bindingIds);
    }
}
