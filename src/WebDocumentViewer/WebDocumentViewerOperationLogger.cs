/*
 * Provides overridable hooks for viewer operations: report opening, loading and release, build
 * start, export and cache cleaning. Every base body is empty or returns null, so a subclass logs
 * or intervenes only in the events it overrides. ThreadingTimerStoragesCleaner calls CacheCleaned
 * after each cache-cleaning tick.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer {
    using System;
    using System.ComponentModel;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.Web.ClientControls;

    public class WebDocumentViewerOperationLogger {
        /// <summary>
        /// Hidden from IntelliSense; the overload taking reportUrl is the visible one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ReportOpening(string reportId, string documentId, XtraReport report) {
        }
        public virtual void ReportOpening(string reportId, string reportUrl, string documentId, XtraReport report) {
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ExportDocument(string documentId, string format, ExportOptions options, PrintingSystemBase printingSystem) {
        }
        /// <summary>
        /// Base returns null. An override receives doExportSynchronously, a delegate that produces
        /// an ExportedDocument, along with the document and async operation identifiers.
        /// </summary>
        public virtual ExportedDocument ExportDocumentStarting(string documentId, string asyncExportOperationId, string format, ExportOptions options, PrintingSystemBase printingSystem, Func<ExportedDocument> doExportSynchronously) {
            return null;
        }

        public virtual void ReleaseDocument(string documentId) { }
        public virtual void ReleaseReport(string reportId) { }
        public virtual void ReportLoadedFromLayout(string reportId, XtraReport report) { }
        /// <summary>
        /// Hidden from IntelliSense like the other overloads without reportUrl.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void BuildStarted(string reportId, string documentId, ReportBuildProperties buildProperties) { }
        public virtual void BuildStarted(string reportId, string reportUrl, string documentId, ReportBuildProperties buildProperties) { }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Action BuildStarting(string reportId, XtraReport report, ReportBuildProperties buildProperties) { return null; }
        public virtual Action BuildStarting(string reportId, string reportUrl, XtraReport report, ReportBuildProperties buildProperties) { return null; }

        public virtual void CacheCleaned() { }
    }
}
