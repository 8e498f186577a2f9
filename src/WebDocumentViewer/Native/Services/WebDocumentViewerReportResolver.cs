/*
 * Resolves a report entry string into an XtraReport, reading from the registered report storage
 * when there is one.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System.IO;
    using DevExpress.XtraReports.Native;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.Web.Extensions;
    using DevExpress.XtraReports.Web.Native;

    public class WebDocumentViewerReportResolver : IWebDocumentViewerReportResolver {
        readonly ReportResolver reportResolver;

        public WebDocumentViewerReportResolver() {
            this.reportResolver = new ReportResolver();
        }

        public virtual XtraReport Resolve(string reportEntry) {
            // When the storage web service is registered, the entry is used as a storage key. A
            // null byte array yields null; otherwise the bytes are deserialized and AfterGetData
            // is given the entry and the loaded report before it is returned. The memory stream is
            // disposed after the return value is produced.
            if(ReportStorageWebService.IsRegister) {
                byte[] data = ReportStorageService.GetData(reportEntry);
                if(data == null) return null;
                using(var memoryStream = new MemoryStream(data)) {
                    XtraReport report = XtraReport.FromStream(memoryStream, true);
                    ReportStorageService.AfterGetData(reportEntry, report);
                    return report;
                }
            }
            // Without registered storage, resolution falls to ReportResolver with a null second
            // argument.
            return reportResolver.Resolve(reportEntry, null);
        }
    }
}
