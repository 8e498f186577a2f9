/*
 * Clears a storage of exported documents, given a time to live for them.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System;

    public interface IExportedDocumentStorage {
        void Clear(TimeSpan timeToLive);
    }
}
