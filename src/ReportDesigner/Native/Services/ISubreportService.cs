/*
 * Lists, opens and saves designer reports by URL; GetData takes the services that describe the
 * report's data sources, and both setters take layout JSON.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.Web.ReportDesigner.Native.DataContracts;

namespace DevExpress.XtraReports.Web.ReportDesigner.Native.Services {
    public interface ISubreportService {
        Dictionary<string, string> GetUrls();
        OpenSubreportResponse GetData(string reportUrl, IDataSourceFieldListService dataSourceFieldListService, IDataSourcesJSContentGenerator dataSourcesInfoJSContentGenerator);
        void SetData(string reportLayoutJson, string reportUrl);
        string SetNewData(string reportLayoutJson, string reportUrl);
    }
}
