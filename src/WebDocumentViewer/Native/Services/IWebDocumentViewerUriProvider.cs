/*
 * Gives the absolute URI and the plain URI for an application-relative path.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    public interface IWebDocumentViewerUriProvider {
        string GetAbsoluteUri(string relativePath);
        string GetUri(string relativePath);
    }
}
