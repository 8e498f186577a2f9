using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web.Extensions;
using Xunit;

// The storage tests and the resolver share global registration, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A report storage as a host page registers one: layouts by URL, kept in memory.
/// </summary>
class TestStorage : ReportStorageExtension, IDisposable {
    public readonly Dictionary<string, byte[]> Reports = new Dictionary<string, byte[]>();
    public readonly List<string> Opened = new List<string>();
    public bool ReadOnly;

    public TestStorage() {
        ReportStorageWebService.Register(this);
    }
    public void Dispose() {
        ReportStorageWebService.Unregister();
    }

    public override bool IsValidUrl(string url) { return Reports.ContainsKey(url); }
    public override bool CanSetData(string url) { return !ReadOnly; }
    public override byte[] GetData(string url) {
        byte[] data;
        return Reports.TryGetValue(url, out data) ? data : null;
    }
    public override Dictionary<string, string> GetUrls() { return Reports.Keys.ToDictionary(x => x, x => x); }
    public override void SetData(XtraReport report, string url) {
        using(var stream = new MemoryStream()) {
            report.SaveLayoutToXml(stream);
            Reports[url] = stream.ToArray();
        }
    }
    public override string SetNewData(XtraReport report, string defaultUrl) {
        string url = defaultUrl + (Reports.Count + 1);
        SetData(report, url);
        return url;
    }
    public override void AfterGetData(string url, XtraReport report) {
        Opened.Add(url);
    }
}
