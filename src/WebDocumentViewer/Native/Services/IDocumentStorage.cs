/*
 * Cleans a document storage, given a time to live for its entries.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System;

    public interface IDocumentStorage {
        void Clean(TimeSpan timeToLive);
    }
}
