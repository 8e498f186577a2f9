/*
 * Declares the exported document type, which has no members.
 */
namespace DevExpress.XtraReports.Web.ClientControls {
    public class ExportedDocument {
    }
}
