namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System;

    /// <summary>
    /// The cache pass's schedule and the times to live of cached reports and documents.
    /// </summary>
    public class CacheCleanerSettings : StoragesCleanerSettings {
        public CacheCleanerSettings(TimeSpan dueTime, TimeSpan period, TimeSpan reportTimeToLive, TimeSpan documentTimeToLive)
            : base(dueTime, period, reportTimeToLive, documentTimeToLive) {
        }
    }
}
