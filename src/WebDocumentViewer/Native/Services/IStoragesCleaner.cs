/*
 * A storages cleaner that is started through SafeStart and is also disposable.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System;

    public interface IStoragesCleaner : IDisposable {
        void SafeStart();
    }
}
