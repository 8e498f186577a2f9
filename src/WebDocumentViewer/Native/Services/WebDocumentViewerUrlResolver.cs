/*
 * Maps URLs to server paths through the HTTP context captured when the resolver is created.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System.Web;
    using DevExpress.Utils;

    public class WebDocumentViewerUrlResolver : UrlResolver {
        HttpContext httpContext;

        public WebDocumentViewerUrlResolver() {
            // HttpContext.Current is read only here; if the resolver is built outside a request,
            // it is null and every call falls back to the base implementation.
            httpContext = HttpContext.Current;
        }

        protected override object Server { get { return httpContext != null ? httpContext.Server : base.Server; } }

        public override string MapPath(string url) {
            return httpContext != null ? httpContext.Server.MapPath(url) : base.MapPath(url);
        }
    }
}
