/*
 * Builds viewer URIs from relative paths, choosing the second argument of the base GetUri.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using DevExpress.XtraReports.Web.Native.ClientControls.Services;

    public class WebDocumentViewerUriProvider : UriProviderServiceBase, IWebDocumentViewerUriProvider {
        public string GetAbsoluteUri(string relativePath) {
            return GetUri(relativePath, true);
        }

        public string GetUri(string relativePath) {
            // Passes true unless the bootstrapper's session state is Disabled; GetAbsoluteUri
            // passes true in every case.
            return GetUri(relativePath, WebDocumentViewerBootstrapper.SessionState != System.Web.SessionState.SessionStateBehavior.Disabled);
        }
    }
}
