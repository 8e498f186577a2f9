namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System;

    /// <summary>
    /// The storage pass's schedule and times to live, exported documents included.
    /// </summary>
    public class StorageCleanerSettings : StoragesCleanerSettings {
        public StorageCleanerSettings(TimeSpan dueTime, TimeSpan period, TimeSpan reportTimeToLive, TimeSpan documentTimeToLive, TimeSpan exportedDocumentTimeToLive)
            : base(dueTime, period, reportTimeToLive, documentTimeToLive) {
            ExportedDocumentTimeToLive = exportedDocumentTimeToLive;
        }

        public TimeSpan ExportedDocumentTimeToLive { get; private set; }
    }
}
