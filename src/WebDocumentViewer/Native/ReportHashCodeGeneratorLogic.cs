namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using DevExpress.XtraReports.Parameters;

    public static class ReportHashCodeGeneratorLogic {
        /// <summary>
        /// Hashes the parameters' paths and values, in order, and the drill-down state, by key, so
        /// the same state always gives the same hash.
        /// </summary>
        public static int Generate(IEnumerable<KeyValuePair<string, Parameter>> parameters, Dictionary<string, bool> drillDownState) {
            var state = new StringBuilder();
            foreach(var parameter in parameters)
                state.Append(parameter.Key).Append('=').Append(Convert.ToString(parameter.Value.Value, CultureInfo.InvariantCulture)).Append(';');
            foreach(string key in drillDownState.Keys.OrderBy(x => x, StringComparer.Ordinal))
                state.Append(key).Append(':').Append(drillDownState[key]).Append(';');
            return state.ToString().GetHashCode();
        }
    }
}
