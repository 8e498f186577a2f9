/*
 * Turns a report entry string into a report for the document viewer.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using DevExpress.XtraReports.UI;

    public interface IWebDocumentViewerReportResolver {
        XtraReport Resolve(string reportEntry);
    }
}
