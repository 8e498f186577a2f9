/*
 * Turns data source objects, keyed by binding id, into the descriptions that the client scripts
 * receive.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.Web.Native.ClientControls;

namespace DevExpress.XtraReports.Web.ReportDesigner.Native.Services {
    public interface IDataSourcesJSContentGenerator {
        DataSourceJson[] Generate(IDictionary<string, object> dataSources);
    }
}
