/*
 * Clears a report storage, given a time to live for its reports.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System;

    public interface IReportStorage {
        void Clear(TimeSpan timeToLive);
    }
}
