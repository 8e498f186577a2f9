/*
 * An empty context type that is passed to a drill-through processor's CreateReport.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    public class DrillThroughContext {
    }
}
