/*
 * Carries the inputs of a report build (parameter values, drill-down state and sorting state) and
 * supplies a base hash generator. The generator turns a report's current parameters and drill-down
 * state into a hash string.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer {
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.Native;
    using DevExpress.XtraReports.Native.DrillDown;
    using DevExpress.XtraReports.Native.Interaction;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.Web.Native;
    using DevExpress.XtraReports.Web.Native.ClientControls;
    using DevExpress.XtraReports.Web.Native.ClientControls.Services;
    using DevExpress.XtraReports.Web.WebDocumentViewer.Native;
    using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;

    public class ReportBuildProperties {
        public ReportBuildProperties() {
        }

        public Dictionary<string, object> Parameters { get; set; }
        public Dictionary<string, bool> DrillDownState { get; set; }
        public Dictionary<string, List<SortingFieldInfo>> SortingState { get; set; }
    }

    public abstract class ReportHashCodeGeneratorBase : IReportHashCodeGenerator {
        /// <summary>
        /// The hash is built from two inputs: the parameters that NestedParameterPathCollector
        /// finds in the report, and the serializable state of the report's IDrillDownService.
        /// ReportHashCodeGeneratorLogic combines them. Sorting state is not passed in, so it has no
        /// effect on the hash.
        /// </summary>
        public virtual string Generate(XtraReport report) {
            var parameters = new NestedParameterPathCollector().EnumerateParameters(report);
            var drillDownService = report.GetService<IDrillDownService>();
            var drillDownState = DrillDownServiceExtensions.GetSerializableState(drillDownService);
            return ReportHashCodeGeneratorLogic.Generate(parameters, drillDownState).ToString();
        }
    }
}
