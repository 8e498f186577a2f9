using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Web.Extensions {
    /// <summary>
    /// The report storage that a library caller derives and registers through
    /// ReportStorageWebService.Register; the designer and the document viewer read and write reports
    /// through it.
    /// </summary>
    public abstract class ReportStorageExtension {
        public abstract bool IsValidUrl(string url);
        public abstract bool CanSetData(string url);
        public abstract byte[] GetData(string url);
        public abstract Dictionary<string, string> GetUrls();
        public abstract void SetData(XtraReport report, string url);
        /// <summary>
        /// Stores a new report and returns the URL that the storage gave it.
        /// </summary>
        public abstract string SetNewData(XtraReport report, string defaultUrl);
        public virtual void AfterGetData(string url, XtraReport report) {
        }
    }
}
