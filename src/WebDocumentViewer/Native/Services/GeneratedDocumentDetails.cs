/*
 * Document details with no state, so both constructors leave the new object empty.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    public class GeneratedDocumentDetails {
        public GeneratedDocumentDetails() {
        }
        public GeneratedDocumentDetails(GeneratedDocumentDetails details) {
        }
    }
}
