/*
 * Tests the report designer's subreport service, format preview and client-side events. The class
 * itself is the field-list service and JavaScript generator passed to SubreportService.GetData.
 * GetReportDataSources keeps the binding ids it gets, GetReportDataSourceRefInfo checks it
 * receives that same dictionary, and Generate turns ids and DataSets into JSON entries. This lets
 * the test compare ids across the layout and the response.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;
using DevExpress.XtraReports.Web.Native.ClientControls;
using DevExpress.XtraReports.Web.ReportDesigner.DataContracts;
using DevExpress.XtraReports.Web.ReportDesigner.Native.Services;
using DevExpress.XtraReports.Web.ReportDesigner.Services;
using Newtonsoft.Json.Linq;
using Xunit;

public class ReportDesignerTests : IDataSourceFieldListService, IDataSourcesJSContentGenerator {
    IDictionary<object, string> receivedBindingIds;

    public ReportDataSources GetReportDataSources(XtraReport report, IDictionary<object, string> bindingIds, IDictionary<string, object> functionValues, bool includeFieldLists) {
        receivedBindingIds = bindingIds;
        // Inverts the map so each binding id points back at its data source.
        return new ReportDataSources { DataSources = bindingIds.ToDictionary(x => x.Value, x => x.Key) };
    }
    public DataSourceRefInfo[] GetReportDataSourceRefInfo(XtraReport report, IDictionary<object, string> bindingIds) {
        // Both calls must share one dictionary instance, so the refs use the same ids.
        Assert.Same(receivedBindingIds, bindingIds);
        return bindingIds.Select(x => new DataSourceRefInfo { Name = ((DataSet)x.Key).DataSetName, Ref = x.Value }).ToArray();
    }
    public DataSourceJson[] Generate(IDictionary<string, object> dataSources) {
        return dataSources.Select(x => new DataSourceJson { Id = x.Key, Name = ((DataSet)x.Value).DataSetName }).ToArray();
    }

    /// <summary>
    /// Year and Region parameters and two DataSets, Orders and Customers, serialized to layout
    /// JSON; the binding ids from serialization are discarded.
    /// </summary>
    static string NewLayoutJson() {
        var report = new XtraReport { Name = "Sales" };
        report.Parameters.Add(new Parameter { Name = "Year", Type = typeof(int), Value = 2026 });
        report.Parameters.Add(new Parameter { Name = "Region", Type = typeof(string), Value = "North" });
        report.DataSources.Add(new DataSet("Orders"));
        report.DataSources.Add(new DataSet("Customers"));
        IDictionary<object, string> bindingIds;
        return ReportLayoutJsonSerializer.GenerateReportLayoutJson(report, out bindingIds);
    }

    [Fact]
    public void SubreportServiceSavesListsOpensAndSavesOver() {
        using(new TestStorage()) {
            var service = new SubreportService();
            // TestStorage appends the stored count plus one, so this URL is "sales1".
            string url = service.SetNewData(NewLayoutJson(), "sales");
            Assert.Contains(url, service.GetUrls().Keys);

            var response = service.GetData(url, this, this);
            JObject layout = JObject.Parse(response.ReportLayout);
            var parameters = (JArray)layout["XtraReport"]["Parameters"]["Parameter"];
            Assert.Equal(new[] { "Year", "Region" }, parameters.Select(x => (string)x["@Name"]));
            Assert.Equal(new[] { "Orders", "Customers" }, receivedBindingIds.Keys.Select(x => ((DataSet)x).DataSetName));
            var layoutIds = layout["XtraReport"]["DataSources"]["DataSource"].Select(x => (string)x["@Id"]);
            // Ids in the layout, in the generated data-source JSON and in the binding ids match in
            // order.
            Assert.Equal(receivedBindingIds.Values, layoutIds);
            Assert.Equal(receivedBindingIds.Values, response.DataSources.Select(x => x.Id));
            Assert.Equal(new[] { "Orders", "Customers" }, response.DataSourceRefInfo.Select(x => x.Name));

            // Saving the edited value over the same URL replaces the stored layout.
            parameters[0]["@Value"] = "2027";
            service.SetData(layout.ToString(), url);
            layout = JObject.Parse(service.GetData(url, this, this).ReportLayout);
            Assert.Equal("2027", (string)layout["XtraReport"]["Parameters"]["Parameter"][0]["@Value"]);
        }
    }

    [Fact]
    public void SubreportServiceFaults() {
        var service = new SubreportService();
        string json = NewLayoutJson();
        using(var storage = new TestStorage()) {
            // An unknown URL faults with "Invalid URL" on both read and save.
            Assert.Equal("Invalid URL", Assert.Throws<FaultException>(() => service.GetData("missing", this, this)).Message);
            Assert.Equal("Invalid URL", Assert.Throws<FaultException>(() => service.SetData(json, "missing")).Message);
            string url = service.SetNewData(json, "sales");
            // A read-only storage rejects the save, and the layout keeps its original Year.
            storage.ReadOnly = true;
            Assert.Throws<FaultException>(() => service.SetData(json.Replace("2026", "2027"), url));
            Assert.Contains("2026", service.GetData(url, this, this).ReportLayout);
        }
        // The storage is now unregistered, so every call faults, even for the earlier "sales1".
        Assert.Throws<FaultException>(() => service.GetUrls());
        Assert.Throws<FaultException>(() => service.GetData("sales1", this, this));
        Assert.Throws<FaultException>(() => service.SetData(json, "sales1"));
        Assert.Throws<FaultException>(() => service.SetNewData(json, "sales"));
    }

    [Fact]
    public void FormatStringPreview() {
        // "{0:D3}" pads 5 to three digits.
        Assert.Equal("005", DefaultFormatStringStorage.GetFormatStringPreview("System.Int32", "5", "{0:D3}"));
    }

    [Fact]
    public void ClientSideEventsAreKeptAndListedWhenSet() {
        // An empty ExitDesigner counts as unset: GetEventHandlers omits it, and the never-set
        // ReportOpened reads back as "".
        var events = new ReportDesignerClientSideEvents { ReportSaved = "onSaved", PreviewClick = "onClick", ExitDesigner = "" };
        Assert.Equal("onSaved", events.ReportSaved);
        Assert.Equal("", events.ReportOpened);
        Assert.Equal(new Dictionary<string, string> { { "ReportSaved", "onSaved" }, { "PreviewClick", "onClick" } }, events.GetEventHandlers());
    }
}
