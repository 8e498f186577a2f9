/*
 * Opens and saves report layouts through the storage that ReportStorageWebService exposes,
 * converting between stored bytes, XtraReport objects and layout JSON. Every public method first
 * checks ReportStorageWebService.IsRegister and throws a FaultException if it is false. GetData
 * loads stored bytes into a report, serializes it to JSON, and gathers data-source information
 * from the two services passed in. SetData and SetNewData go the other way through setData, which
 * rebuilds a report from the JSON and hands it to a store callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraReports.Web.ReportDesigner.DataContracts;
using DevExpress.XtraReports.Web.ReportDesigner.Native.DataContracts;
using System.ServiceModel;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web.Extensions;
using DevExpress.XtraReports.Web.Native.ClientControls;

namespace DevExpress.XtraReports.Web.ReportDesigner.Native.Services {
    public class SubreportService : ISubreportService {
        public Dictionary<string, string> GetUrls() {
            if(!ReportStorageWebService.IsRegister)
                throw new FaultException("ReportStorageWebService is not registered");
            return ReportStorageWebService.GetUrls();
        }

        public OpenSubreportResponse GetData(string reportUrl, IDataSourceFieldListService dataSourceFieldListService,
            IDataSourcesJSContentGenerator dataSourcesInfoJSContentGenerator) {
            if (ReportStorageWebService.IsRegister) {
                if (ReportStorageService.IsValidUrl(reportUrl))
                    using (MemoryStream stream = new MemoryStream(ReportStorageService.GetData(reportUrl))) {
                        XtraReport report = XtraReport.FromStream(stream, true);
                        IDictionary<object, string> bindingIds;
                        // bindingIds is filled during layout serialization and then handed to both
                        // field-list calls below.
                        string reportLayout = ReportLayoutJsonSerializer.GenerateReportLayoutJson(report, out bindingIds);
                        // Passed in empty; nothing reads it after the call in this method.
                        IDictionary<string, object> functionValues = new Dictionary<string, object>();
                        var reportDataSources = dataSourceFieldListService.GetReportDataSources(report, bindingIds, functionValues, true);
                        DevExpress.XtraPrinting.WebClientUIControl.DataContracts.DataSourceInfo[] dataSources = ContractConverter.ConvertToContracts(dataSourcesInfoJSContentGenerator.Generate(reportDataSources.DataSources));
                        DataSourceRefInfo[] refInfo = dataSourceFieldListService.GetReportDataSourceRefInfo(report, bindingIds);
                        return new OpenSubreportResponse { DataSourceRefInfo = refInfo, DataSources = dataSources, ReportLayout = reportLayout };
                    }
                // Reached only when IsValidUrl rejects the URL; a valid URL either returns from
                // inside the using block, which disposes the stream, or throws from one of its
                // calls.
                throw new FaultException("Invalid URL");
            }
            throw new FaultException("ReportStorageWebService is not registered");
        }
        /// <summary>
        /// The JSON is turned into XML bytes and loaded as a report before the callback runs, and
        /// the callback runs while the stream is still open; its string result becomes the return
        /// value.
        /// </summary>
        string setData(string reportLayoutJson, string reportUrl, Func<XtraReport, string, string> storeReport) {
            byte[] reportData = ReportLayoutJsonSerializer.LoadFromJsonAndReturnXml(reportLayoutJson);
            using(MemoryStream stream = new MemoryStream(reportData)) {
                XtraReport report = XtraReport.FromStream(stream, true);
                return storeReport(report, reportUrl);
            }
        }
        public void SetData(string reportLayoutJson, string reportUrl) {
            if(!ReportStorageWebService.IsRegister)
                throw new FaultException("ReportStorageWebService is not registered");
            setData(reportLayoutJson, reportUrl, (report, url) => {
                // The URL checks run inside the callback, after setData has already parsed the
                // JSON, so malformed JSON throws before the URL is looked at; url and reportUrl
                // carry the same value here.
                if(ReportStorageService.IsValidUrl(reportUrl) && ReportStorageService.CanSetData(reportUrl)) {
                    ReportStorageService.SetData(report, url);
                } else {
                    throw new FaultException("Invalid URL");
                }
                return "";
            });
        }
        public string SetNewData(string reportLayoutJson, string reportUrl) {
            if(!ReportStorageWebService.IsRegister)
                throw new FaultException("ReportStorageWebService is not registered");
            // The storage's SetNewData is passed as the callback, and its string result goes back
            // to the caller.
            return setData(reportLayoutJson, reportUrl, ReportStorageWebService.SetNewData);
        }
    }
}
