/*
 * Runs two independent System.Threading.Timer loops. One loop purges the document, report and
 * exported-document storages; the other clears the report cache and, when one is available, the
 * document cache. Each setting comes from the legacy settings unless those are the empty marker,
 * in which case the separate storage and cache settings apply. SafeStart must be called to create
 * the timers, and Dispose stops them. Every purge call is isolated, so a failing container is
 * logged and the remaining ones are still processed.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System;
    using System.Threading;
    using DevExpress.XtraReports.Native;
    using DevExpress.XtraReports.Web.Native.ClientControls.Services;

    public sealed class ThreadingTimerStoragesCleaner : IStoragesCleaner {
        readonly StoragesCleanerSettings legacySettings;
        readonly bool noLegacySettings;
        readonly StorageCleanerSettings storageSettings;
        readonly CacheCleanerSettings cacheSettings;
        readonly object syncRoot = new object();
        readonly IReportManagementService reportManagementService;
        readonly IReportStorage reportStorage;
        readonly IDocumentStorage documentStorage;
        readonly IDocumentStorageCachable documentStorageCachable; 
        readonly IExportedDocumentStorage exportedDocumentsStorage;
        readonly WebDocumentViewerOperationLogger operationLogger;
        bool started;
        bool clearInProgress;
        bool clearCacheInProgress;
        readonly bool documentCacheExists;
        Timer storageTimer;
        Timer cacheTimer;

        public ThreadingTimerStoragesCleaner(
            StoragesCleanerSettings legacySettings, 
            StorageCleanerSettings storageSettings, 
            CacheCleanerSettings cacheSettings,
            IReportManagementService reportManagementService, 
            IDocumentStorage documentStorage, 
            IReportStorage reportStorage,
            IExportedDocumentStorage exportedDocumentsStorage,
            WebDocumentViewerOperationLogger operationLogger
            ) {
            this.legacySettings = legacySettings;
            // With legacy settings present, they supply the due time, period and report/document
            // lifetimes of both timers. The exported-document lifetime and the document-cache
            // lifetime always come from the newer settings.
            this.noLegacySettings = legacySettings is StoragesCleanerSettings.EmptyStoragesCleanerSettings;            
            this.storageSettings = storageSettings;
            this.cacheSettings = cacheSettings;

            this.reportStorage = reportStorage;
            this.reportManagementService = reportManagementService;
            this.documentStorage = documentStorage;
            // The cast yields null when the document storage does not implement
            // IDocumentStorageCachable. In that case documentCacheExists is false and the
            // document-cache step is skipped.
            this.documentStorageCachable = documentStorage as IDocumentStorageCachable;
            this.exportedDocumentsStorage = exportedDocumentsStorage;
            this.operationLogger = operationLogger;
            this.documentCacheExists = this.documentStorageCachable != null;
        }

        public void SafeStart() {
            // Double-checked locking: the outer check avoids the lock once the timers are running,
            // and the inner check keeps concurrent first callers from creating the timers twice.
            // started is set only after StartCore returns.
            if(!started)
                lock(syncRoot) {
                    if(!started) {
                        StartCore();
                        started = true;
                    }
                }
        }

        void StartCore() {
            // Timer callbacks run on thread-pool threads and begin after the due time, then repeat
            // at every period.
            storageTimer = new Timer(_ => Clear(), null, noLegacySettings ? storageSettings.DueTime : legacySettings.DueTime, noLegacySettings ? storageSettings.Period : legacySettings.Period);
            cacheTimer = new Timer(_ => ClearCache(), null, noLegacySettings ? cacheSettings.DueTime : legacySettings.DueTime, noLegacySettings ? cacheSettings.Period : legacySettings.Period);
        }

        void Clear() {
            // If a previous tick is still running, for example because a purge takes longer than
            // the period, this tick returns immediately instead of overlapping it.
            if(clearInProgress) return;
            try {
                clearInProgress = true;
                // The three containers are purged in a fixed order, each through ClearCore, so an
                // exception in the document storage does not stop the report or exported-document
                // purges.
                ClearCore("DocumentStorage", documentStorage.Clean, noLegacySettings ? storageSettings.DocumentTimeToLive : legacySettings.DocumentTimeToLive);
                ClearCore("ReportStorage", reportStorage.Clear, noLegacySettings ? storageSettings.ReportTimeToLive : legacySettings.ReportTimeToLive);
                ClearCore("ExportedDocumentStorage", exportedDocumentsStorage.Clear, storageSettings.ExportedDocumentTimeToLive);
            } finally {
                clearInProgress = false;
            }
        }

        void ClearCache() {
            if(clearCacheInProgress) return;
            try {
                clearCacheInProgress = true;
                ClearCore("ReportCache", reportManagementService.Clean, noLegacySettings ? cacheSettings.ReportTimeToLive : legacySettings.ReportTimeToLive);
                if(documentCacheExists)
                    ClearCore("DocumentCache", documentStorageCachable.ClearCache, cacheSettings.DocumentTimeToLive);
                // Reached even when a cache clear failed, because ClearCore swallows the
                // exception.
                operationLogger.CacheCleaned();
            } finally {
                clearCacheInProgress = false;
            }
        }

        /// <summary>
        /// Logs the exception with the container name and does not rethrow it. An exception
        /// escaping a thread-pool timer callback would terminate the process.
        /// </summary>
        void ClearCore(string containerName, Action<TimeSpan> cleanMethod, TimeSpan timeToLive) {
            try {
                cleanMethod(timeToLive);
            } catch(Exception e) {
                DefaultLoggingService.ExtendedLogger.LogException(e, string.Format("Cleaner - Cannot clear the {0} container", containerName));
            }
        }

        public void Dispose() {
            // The timers are null if SafeStart was never called.
            if(storageTimer != null)
                storageTimer.Dispose();
            if(cacheTimer != null)
                cacheTimer.Dispose();
        }
    }
}
