/*
 * Gives a report a hash code in the form of a string.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using DevExpress.XtraReports.UI;

    public interface IReportHashCodeGenerator {
        string Generate(XtraReport report);
    }
}
