namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System;

    /// <summary>
    /// When the cleaner first runs (DueTime), how often (Period), and how long reports and
    /// documents live before they are cleaned.
    /// </summary>
    public class StoragesCleanerSettings {
        public StoragesCleanerSettings(TimeSpan dueTime, TimeSpan period, TimeSpan reportTimeToLive, TimeSpan documentTimeToLive) {
            DueTime = dueTime;
            Period = period;
            ReportTimeToLive = reportTimeToLive;
            DocumentTimeToLive = documentTimeToLive;
        }

        public TimeSpan DueTime { get; private set; }
        public TimeSpan Period { get; private set; }
        public TimeSpan ReportTimeToLive { get; private set; }
        public TimeSpan DocumentTimeToLive { get; private set; }

        /// <summary>
        /// Stands for "no legacy settings": the cleaner then reads the storage and cache settings.
        /// </summary>
        public class EmptyStoragesCleanerSettings : StoragesCleanerSettings {
            public EmptyStoragesCleanerSettings()
                : base(TimeSpan.Zero, TimeSpan.Zero, TimeSpan.Zero, TimeSpan.Zero) {
            }
        }
    }
}
