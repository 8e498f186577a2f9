namespace DevExpress.XtraReports.Web.Native.ClientControls.Services {
    using System.Web;

    public abstract class UriProviderServiceBase {
        /// <summary>
        /// Turns an application-relative path into the path that the browser uses in the current
        /// request; applyAppPathModifier adds the response's app-path modifier (the cookieless
        /// session id).
        /// </summary>
        protected string GetUri(string relativePath, bool applyAppPathModifier) {
            HttpContext context = HttpContext.Current;
            string path = VirtualPathUtility.ToAbsolute(relativePath, context.Request.ApplicationPath);
            return applyAppPathModifier ? context.Response.ApplyAppPathModifier(path) : path;
        }
    }
}
