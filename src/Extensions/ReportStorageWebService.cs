/*
 * Keeps the registered storage in one static property shared by the whole application domain.
 * Register replaces any earlier storage, and Unregister clears it. GetUrls and SetNewData forward
 * to that storage and throw when none is registered, which a caller can check first through
 * IsRegister.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Web.Extensions {
    /// <summary>
    /// Holds the one registered report storage; Unregister undoes the registration.
    /// </summary>
    public static class ReportStorageWebService {
        internal static ReportStorageExtension Storage { get; private set; }

        public static bool IsRegister {
            get { return Storage != null; }
        }
        public static void Register(ReportStorageExtension storage) {
            Storage = storage;
        }
        public static void Unregister() {
            Storage = null;
        }
        public static Dictionary<string, string> GetUrls() {
            return Storage.GetUrls();
        }
        public static string SetNewData(XtraReport report, string defaultUrl) {
            return Storage.SetNewData(report, defaultUrl);
        }
    }
}
