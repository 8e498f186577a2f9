namespace DevExpress.XtraReports.Web.WebDocumentViewer {
    using System.Web.SessionState;

    public static class WebDocumentViewerBootstrapper {
        /// <summary>
        /// The session state that the viewer's handlers use; Disabled keeps the session id out of
        /// the viewer's URLs.
        /// </summary>
        public static SessionStateBehavior SessionState { get; set; }
    }
}
