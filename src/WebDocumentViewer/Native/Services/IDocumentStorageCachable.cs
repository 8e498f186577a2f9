/*
 * Clears a document storage's cache, given a time to live for its entries.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System;

    public interface IDocumentStorageCachable {
        void ClearCache(TimeSpan timeToLive);
    }
}
