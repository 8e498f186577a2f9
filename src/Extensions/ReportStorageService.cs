/*
 * Forwards each single-report call unchanged to the storage registered in ReportStorageWebService.
 * It reads the Storage property anew on every call, so a later Register or Unregister takes effect
 * at once. With no storage registered, every member dereferences null and throws.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Web.Extensions {
    /// <summary>
    /// Reads and writes single reports through the storage that ReportStorageWebService holds.
    /// </summary>
    public static class ReportStorageService {
        public static bool IsValidUrl(string url) {
            return ReportStorageWebService.Storage.IsValidUrl(url);
        }
        public static byte[] GetData(string url) {
            return ReportStorageWebService.Storage.GetData(url);
        }
        public static bool CanSetData(string url) {
            return ReportStorageWebService.Storage.CanSetData(url);
        }
        public static void SetData(XtraReport report, string url) {
            ReportStorageWebService.Storage.SetData(report, url);
        }
        public static void AfterGetData(string url, XtraReport report) {
            ReportStorageWebService.Storage.AfterGetData(url, report);
        }
    }
}
