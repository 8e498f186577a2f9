/*
 * Default drill-through processor: CreateReport returns null for every context, so no
 * drill-through report is produced.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using DevExpress.XtraReports.UI;

    public class WebDocumentViewerDrillThroughProcessor : IWebDocumentViewerDrillThroughProcessor {
        public XtraReport CreateReport(DrillThroughContext context) {
            return null;
        }
    }
}
