/*
 * Report management that cleans its reports, given a time to live for them.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System;

    public interface IReportManagementService {
        void Clean(TimeSpan timeToLive);
    }
}
