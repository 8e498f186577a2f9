/*
 * Exercises the report viewer's server-side pieces one behavior at a time: report resolution,
 * document hash codes, the timer-driven storage cleaner, background page building, URL and path
 * mapping inside a hosted ASP.NET application, client parameter normalization and toolbar items.
 * Nested helpers stand in for the services these pieces call. Storages records each cleanup it
 * receives. UriHandler and RequestHost run URL code inside a real request. Each TestStorage is
 * scoped by a using block, because Dispose unregisters it.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Native.DrillDown;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web.ClientControls;
using DevExpress.XtraReports.Web.WebDocumentViewer;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;
using Xunit;

public class SalesReport : XtraReport {
    public SalesReport() {
        Name = "Sales";
    }
}

public class DocumentViewerTests {
    [Fact]
    public void ResolvesFromStorageThenByReportType() {
        // While a storage is registered, a stored URL yields its layout and is recorded by
        // AfterGetData, but even a report class name returns null. After Dispose, the full type
        // name of an XtraReport subclass is instantiated, while an unknown name or a non-report
        // type still returns null.
        var resolver = new WebDocumentViewerReportResolver();
        using(var storage = new TestStorage()) {
            storage.SetData(new XtraReport { Name = "Stored" }, "stored");
            Assert.Equal("Stored", resolver.Resolve("stored").Name);
            Assert.Equal(new[] { "stored" }, storage.Opened);
            Assert.Null(resolver.Resolve("missing"));
            Assert.Null(resolver.Resolve(typeof(SalesReport).FullName));
        }
        Assert.IsType<SalesReport>(resolver.Resolve(typeof(SalesReport).FullName));
        Assert.Null(resolver.Resolve("NoSuchReport"));
        Assert.Null(resolver.Resolve(typeof(DocumentViewerTests).FullName));
    }

    /// <summary>
    /// An empty subclass, so Generate runs as the base class defines it.
    /// </summary>
    class HashCodeGenerator : ReportHashCodeGeneratorBase {
    }

    /// <summary>
    /// The only parameter is the int Year, so two reports built with the same year must hash alike.
    /// </summary>
    static XtraReport YearReport(int year) {
        var report = new XtraReport();
        report.Parameters.Add(new Parameter { Name = "Year", Type = typeof(int), Value = year });
        return report;
    }

    [Fact]
    public void HashFollowsParameterValuesAndDrillDownState() {
        var generator = new HashCodeGenerator();
        Assert.Equal(generator.Generate(YearReport(2026)), generator.Generate(YearReport(2026)));
        Assert.NotEqual(generator.Generate(YearReport(2026)), generator.Generate(YearReport(2027)));

        // Attaching a drill-down service with one expanded key changes the hash, and flipping that
        // key to false changes it again, so the hash follows the keys' values and not just their
        // presence.
        XtraReport drilled = YearReport(2026);
        var drillDown = new DrillDownService();
        drillDown.Keys["Group1"] = true;
        drilled.AddService(typeof(IDrillDownService), drillDown);
        string expanded = generator.Generate(drilled);
        Assert.NotEqual(generator.Generate(YearReport(2026)), expanded);
        drillDown.Keys["Group1"] = false;
        Assert.NotEqual(expanded, generator.Generate(drilled));
    }

    /// <summary>
    /// Plays all five storages plus the logger told when the cache pass ends. Each Clean or Clear
    /// records its time-to-live under a fixed name, and FailDocuments makes the document storage
    /// throw instead. Cleaned is concurrent because the cleaner's timer callbacks write it while
    /// the test thread polls it.
    /// </summary>
    class Storages : WebDocumentViewerOperationLogger, IReportManagementService, IReportStorage, IDocumentStorageCachable, IDocumentStorage, IExportedDocumentStorage {
        public readonly ConcurrentDictionary<string, TimeSpan> Cleaned = new ConcurrentDictionary<string, TimeSpan>();
        public bool CacheWasCleaned;
        public bool FailDocuments;

        void IReportManagementService.Clean(TimeSpan timeToLive) { Cleaned["ReportCache"] = timeToLive; }
        void IReportStorage.Clear(TimeSpan timeToLive) { Cleaned["Report"] = timeToLive; }
        void IDocumentStorageCachable.ClearCache(TimeSpan timeToLive) { Cleaned["DocumentCache"] = timeToLive; }
        void IExportedDocumentStorage.Clear(TimeSpan timeToLive) { Cleaned["Exported"] = timeToLive; }
        void IDocumentStorage.Clean(TimeSpan timeToLive) {
            if(FailDocuments)
                throw new IOException("disk is gone");
            Cleaned["Document"] = timeToLive;
        }
        public override void CacheCleaned() { CacheWasCleaned = true; }

        /// <summary>
        /// Starts a cleaner with zero due time and a 20 ms period, passing this object for every
        /// service. It waits up to five seconds for the cache pass to be logged and expectedCount
        /// names to be recorded. Disposing the cleaner stops it.
        /// </summary>
        public void RunCleaner(StoragesCleanerSettings legacySettings, int expectedCount) {
            var period = TimeSpan.FromMilliseconds(20);
            // The storage settings give 1, 2 and 3 minutes to the report, document and exported
            // storages, and the cache settings give 4 and 5 minutes to the report and document
            // caches.
            var storageSettings = new StorageCleanerSettings(TimeSpan.Zero, period, TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(2), TimeSpan.FromMinutes(3));
            var cacheSettings = new CacheCleanerSettings(TimeSpan.Zero, period, TimeSpan.FromMinutes(4), TimeSpan.FromMinutes(5));
            using(var cleaner = new ThreadingTimerStoragesCleaner(legacySettings, storageSettings, cacheSettings, this, this, this, this, this)) {
                cleaner.SafeStart();
                Assert.True(SpinWait.SpinUntil(() => CacheWasCleaned && Cleaned.Count == expectedCount, 5000));
            }
        }
    }

    [Fact]
    public void CleanerCleansEachStorageWithItsTimeToLive() {
        var storages = new Storages();
        storages.RunCleaner(new StoragesCleanerSettings.EmptyStoragesCleanerSettings(), 5);
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, new[] { "Report", "Document", "Exported", "ReportCache", "DocumentCache" }
            .Select(x => (int)storages.Cleaned[x].TotalMinutes));
    }

    [Fact]
    public void CleanerLogsAFailingStorageAndCleansTheOthers() {
        // Trace output is captured in a string so the failure log can be checked; finally removes
        // the listener so later tests don't write into it.
        var log = new StringWriter();
        var listener = new TextWriterTraceListener(log);
        Trace.Listeners.Add(listener);
        try {
            var storages = new Storages { FailDocuments = true };
            // Four names are expected because the document storage throws, and the wait succeeding
            // shows the other storages are still cleaned.
            storages.RunCleaner(new StoragesCleanerSettings.EmptyStoragesCleanerSettings(), 4);
            Assert.False(storages.Cleaned.ContainsKey("Document"));
        } finally {
            Trace.Listeners.Remove(listener);
        }
        Assert.Contains("Cannot clear the DocumentStorage container", log.ToString());
        Assert.Contains("disk is gone", log.ToString());
    }

    [Fact]
    public void CleanerUsesLegacySettingsWhenGiven() {
        var storages = new Storages();
        // The legacy 10 and 20 minutes override the report storage and report cache (10) and the
        // document storage (20). The exported storage and document cache keep 3 and 5.
        var legacy = new StoragesCleanerSettings(TimeSpan.Zero, TimeSpan.FromMilliseconds(20), TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(20));
        storages.RunCleaner(legacy, 5);
        Assert.Equal(new[] { 10, 20, 3, 10, 5 }, new[] { "Report", "Document", "Exported", "ReportCache", "DocumentCache" }
            .Select(x => (int)storages.Cleaned[x].TotalMinutes));
    }

    [Fact]
    public void PageBuildingStopsOnceCancellationIsRequested() {
        var printingSystem = new PrintingSystemBase();
        bool cancel = false;
        int polls = 0;
        // Each PerformAction polls the callback until it returns true. The first call polls and
        // building continues. The second polls, sees true and stops building. The third finds
        // building stopped and does not poll, so polls stays at 2.
        var service = new WebBackgroundService(printingSystem, () => { polls++; return cancel; });
        service.PerformAction();
        Assert.False(printingSystem.Document.IsPageBuildingStopped);
        cancel = true;
        service.PerformAction();
        service.PerformAction();
        Assert.True(printingSystem.Document.IsPageBuildingStopped);
        Assert.Equal(2, polls);

        // One DoTick runs the action queued by BeginInvoke and raises Tick, once each.
        var strategy = new WebBackgroundPageBuildEngineStrategy();
        int ticks = 0, runs = 0;
        strategy.Tick += (s, e) => ticks++;
        strategy.BeginInvoke(() => runs++);
        strategy.DoTick();
        Assert.Equal(new[] { 1, 1 }, new[] { runs, ticks });
    }

    /// <summary>
    /// IRequiresSessionState gives the request a session, so the URI provider can see the
    /// cookieless session id; the three results are joined with "|".
    /// </summary>
    public class UriHandler : IHttpHandler, IRequiresSessionState {
        public bool IsReusable { get { return false; } }
        public void ProcessRequest(HttpContext context) {
            var provider = new WebDocumentViewerUriProvider();
            // SessionState is static, so switching it to Disabled makes the second GetUri drop the
            // session segment; that call also collapses the "../".
            WebDocumentViewerBootstrapper.SessionState = SessionStateBehavior.Default;
            string withSession = provider.GetUri("~/viewer.axd");
            WebDocumentViewerBootstrapper.SessionState = SessionStateBehavior.Disabled;
            context.Response.Write(string.Join("|", withSession, provider.GetUri("~/Reports/../viewer.axd"), new WebDocumentViewerUrlResolver().MapPath("~/Reports/a.xml")));
        }
    }

    /// <summary>
    /// MarshalByRefObject lets the test call Get across into the domain made by
    /// CreateApplicationHost.
    /// </summary>
    public class RequestHost : MarshalByRefObject {
        class Request : SimpleWorkerRequest {
            readonly string path;
            public Request(string path, TextWriter output) : base("", "", output) { this.path = path; }
            public override string GetUriPath() { return path; }
            public override string GetFilePath() { return path; }
            public override string GetPathInfo() { return ""; }
        }
        public string Get(string path) {
            var output = new StringWriter();
            HttpRuntime.ProcessRequest(new Request(path, output));
            return output.ToString();
        }
    }

    [Fact]
    public void UrlsFollowTheRequestAndItsCookielessSession() {
        // The test DLLs are copied into bin so the hosted domain can load UriHandler. web.config
        // enables URI-based cookieless sessions and maps paths ending in uri.axd to that handler.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "bin"));
        foreach(string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            File.Copy(file, Path.Combine(folder, "bin", Path.GetFileName(file)));
        File.WriteAllText(Path.Combine(folder, "web.config"), "<configuration><system.web><sessionState cookieless=\"UseUri\" />" +
            "<httpHandlers><add verb=\"*\" path=\"*uri.axd\" type=\"DocumentViewerTests+UriHandler, Tests\" /></httpHandlers></system.web></configuration>");
        var host = (RequestHost)ApplicationHost.CreateApplicationHost(typeof(RequestHost), "/app", folder);
        // The first request is redirected to a path that carries the new session's id.
        string sessionPath = Regex.Match(host.Get("/app/uri.axd"), @"/app/\([^/]+\)/").Value;
        Assert.NotEmpty(sessionPath);
        // Expected output: the viewer URL under the same session path, plain "/app/viewer.axd"
        // once sessions are disabled, and MapPath rooted in the temporary folder. Outside any
        // request, MapPath roots "~" at the test's base directory instead.
        Assert.Equal(string.Join("|", sessionPath + "viewer.axd", "/app/viewer.axd", Path.Combine(folder, "Reports", "a.xml")), host.Get(sessionPath + "uri.axd"));
        Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "a.xml"), new WebDocumentViewerUrlResolver().MapPath("~/Reports/a.xml"));
    }

    [Fact]
    public void ClientParameterValuesAreNormalized() {
        var normalizer = new WebClientParameterValueNormalizer();
        // 10:00 at +03:00 becomes 07:00 with Kind Utc.
        var date = (DateTime)normalizer.Normalize("2026-12-13T10:00:00+03:00", typeof(DateTime));
        Assert.Equal(DateTimeKind.Utc, date.Kind);
        Assert.Equal(new DateTime(2026, 12, 13, 7, 0, 0), date);
        // Null becomes "" for string and null for DateTime and int?, but throws ArgumentException
        // for plain int, as "five" does. "5" parses to int, and a double 2.5 becomes decimal.
        Assert.Equal("", normalizer.Normalize(null, typeof(string)));
        Assert.Null(normalizer.Normalize(null, typeof(DateTime)));
        Assert.Null(normalizer.Normalize(null, typeof(int?)));
        Assert.Equal(5, normalizer.Normalize("5", typeof(int)));
        Assert.Equal(2.5m, normalizer.Normalize(2.5, typeof(decimal)));
        Assert.Throws<ArgumentException>(() => normalizer.Normalize("five", typeof(int)));
        Assert.Throws<ArgumentException>(() => normalizer.Normalize(null, typeof(int)));
    }

    [Fact]
    public void MenuItemStaysOnTheToolbar() {
        var item = new WebDocumentViewerMenuItem { Container = MenuItemContainer.Toolbar };
        // Once on the toolbar, moving the item to the menu throws and leaves Container unchanged.
        Assert.Throws<InvalidOperationException>(() => item.Container = MenuItemContainer.Menu);
        Assert.Equal(MenuItemContainer.Toolbar, item.Container);
    }
}
