/*
 * Runs the designer-to-viewer path once against an in-memory storage. It builds a report with two
 * parameters and one data set, turns it into layout JSON, and saves that through the subreport
 * service. It then lists the stored reports and reopens this one, with DataSourceServices
 * describing its data sources, and resolves it by its URL for the viewer, printing each step.
 * MemoryReportStorage keeps each layout as XML bytes by URL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web.Extensions;
using DevExpress.XtraReports.Web.Native.ClientControls;
using DevExpress.XtraReports.Web.ReportDesigner.DataContracts;
using DevExpress.XtraReports.Web.ReportDesigner.Native.Services;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;

// What a host page does: registers its report storage, saves a report that the designer sent,
// lists and opens the stored reports, and hands one to the document viewer.
class Program {
    static void Main() {
        // Registered before any report is saved, because ReportStorageWebService and
        // ReportStorageService forward to this storage and dereference null without one.
        ReportStorageWebService.Register(new MemoryReportStorage());

        var report = new XtraReport { Name = "Invoice" };
        report.Parameters.Add(new Parameter { Name = "Year", Type = typeof(int), Value = 2026 });
        report.Parameters.Add(new Parameter { Name = "Customer", Type = typeof(string), Value = "Contoso" });
        var orders = new DataSet("Orders");
        orders.Tables.Add("Order").Columns.Add("Amount", typeof(decimal));
        report.DataSources.Add(orders);

        IDictionary<object, string> bindingIds;
        // bindingIds maps the Orders data set to "dataSource1", the same id written into its
        // DataSource element in the layout JSON.
        string layoutJson = ReportLayoutJsonSerializer.GenerateReportLayoutJson(report, out bindingIds);
        var subreports = new SubreportService();
        // The returned string is the key passed to GetData and Resolve below.
        string url = subreports.SetNewData(layoutJson, "invoice");
        Console.WriteLine("SetNewData: " + url);
        foreach(var entry in subreports.GetUrls())
            Console.WriteLine("GetUrls: " + entry.Key + " = " + entry.Value);

        var services = new DataSourceServices();
        // One DataSourceServices object serves as both the field-list service and the JS content
        // generator.
        var opened = subreports.GetData(url, services, services);
        Console.WriteLine("GetData layout: " + opened.ReportLayout);
        foreach(var dataSource in opened.DataSources)
            Console.WriteLine("GetData data source: " + dataSource.Name + " (" + dataSource.Id + ")");

        XtraReport resolved = new WebDocumentViewerReportResolver().Resolve(url);
        // Each parameter prints as name = value, such as Year = 2026.
        Console.WriteLine("Resolve: " + resolved.Name + ", " + string.Join(", ", resolved.Parameters.Select(p => p.Name + " = " + p.Value)));
    }
}

class MemoryReportStorage : ReportStorageExtension {
    /// <summary>
    /// Layout XML bytes by URL; SetData overwrites any entry with the same URL.
    /// </summary>
    readonly Dictionary<string, byte[]> reports = new Dictionary<string, byte[]>();

    public override bool IsValidUrl(string url) { return reports.ContainsKey(url); }
    public override bool CanSetData(string url) { return true; }
    public override byte[] GetData(string url) {
        byte[] data;
        // An unknown URL gives null rather than throwing.
        return reports.TryGetValue(url, out data) ? data : null;
    }
    /// <summary>
    /// Maps each stored URL to itself.
    /// </summary>
    public override Dictionary<string, string> GetUrls() { return reports.Keys.ToDictionary(x => x, x => x); }
    public override void SetData(XtraReport report, string url) {
        using(var stream = new MemoryStream()) {
            report.SaveLayoutToXml(stream);
            // ToArray copies the bytes, so later changes to the report do not reach the stored
            // layout.
            reports[url] = stream.ToArray();
        }
    }
    /// <summary>
    /// Keeps the default URL as given, so a second new report with the same default URL replaces
    /// the first.
    /// </summary>
    public override string SetNewData(XtraReport report, string defaultUrl) {
        SetData(report, defaultUrl);
        return defaultUrl;
    }
}

class DataSourceServices : IDataSourceFieldListService, IDataSourcesJSContentGenerator {
    public ReportDataSources GetReportDataSources(XtraReport report, IDictionary<object, string> bindingIds, IDictionary<string, object> functionValues, bool includeFieldLists) {
        // Inverts bindingIds to id → object; ToDictionary throws if two data sources share one id.
        return new ReportDataSources { DataSources = bindingIds.ToDictionary(x => x.Value, x => x.Key) };
    }
    public DataSourceRefInfo[] GetReportDataSourceRefInfo(XtraReport report, IDictionary<object, string> bindingIds) {
        // Every key must be a DataSet or the cast throws; for example, Orders with "dataSource1"
        // gives Name "Orders" and Ref "dataSource1".
        return bindingIds.Select(x => new DataSourceRefInfo { Name = ((DataSet)x.Key).DataSetName, Ref = x.Value }).ToArray();
    }
    public DataSourceJson[] Generate(IDictionary<string, object> dataSources) {
        // Data holds the data set's contents as XML from GetXml; Id is the dictionary key.
        return dataSources.Select(x => new DataSourceJson { Id = x.Key, Name = ((DataSet)x.Value).DataSetName, Data = ((DataSet)x.Value).GetXml() }).ToArray();
    }
}
