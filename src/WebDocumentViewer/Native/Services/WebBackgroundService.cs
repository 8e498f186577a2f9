/*
 * Stops page building of a printing system's document once a supplied cancellation check reports
 * true.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Preview;

    public class WebBackgroundService : IBackgroundService {
        readonly PrintingSystemBase printingSystem;
        Func<bool> isCancellationRequested;
        bool stopped;

        public WebBackgroundService(PrintingSystemBase printingSystem, Func<bool> isCancellationRequested) {
            this.printingSystem = printingSystem;
            this.isCancellationRequested = isCancellationRequested;
        }

        /// <summary>
        /// Acts at most once. The first call for which isCancellationRequested returns true stops
        /// page building if a document exists, and then marks the service stopped; every later call
        /// returns immediately. stopped is set even when there was no document.
        /// </summary>
        public void PerformAction() {
            if(stopped) return;
            if(!isCancellationRequested()) return;
            if(printingSystem != null && printingSystem.Document != null)
                printingSystem.Document.StopPageBuilding();
            stopped = true;
        }
    }
}
