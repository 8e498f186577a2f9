/*
 * Creates the report that a drill-through opens, from the drill-through context it receives.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using DevExpress.XtraReports.UI;

    public interface IWebDocumentViewerDrillThroughProcessor {
        XtraReport CreateReport(DrillThroughContext context);
    }
}
