/*
 * Bundles a built document, a fault message and generated-document details for the web preview.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer {
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;

    [System.ComponentModel.DXHelpExcludeAttribute(true)]
    public class WebPreviewReadableDocument : GeneratedDocumentDetails {
        public Document Document { get; private set; }
        public string FaultMessage { get; private set; }
        /// <summary>
        /// Unlike Document and FaultMessage, which are fixed by the constructor, the loaded page
        /// index and the hash can be set afterwards. The index is null when no page is recorded.
        /// </summary>
        public int? LoadedPageIndex { get; set; }
        public string Hash { get; set; }

        public WebPreviewReadableDocument(Document document, GeneratedDocumentDetails documentDetails, string faultMessage)
            : base(documentDetails) {
            Document = document;
            FaultMessage = faultMessage;
        }
    }
}
