/*
 * Adjusts client-sent parameter values before the base normalizer runs and adjusts DateTime
 * results after it.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native {
    using System;
    using DevExpress.XtraReports.Web.Native;
    using DevExpress.XtraReports.Web.Native.ClientControls.Services;

    public class WebClientParameterValueNormalizer : ClientParameterValueNormalizer {
        public WebClientParameterValueNormalizer() {
        }
        protected override bool TryNormalize(object clientValue, Type originalParameterType, out object result) {
            result = null;
            // A null value for a string parameter becomes string.Empty and counts as normalized.
            if(originalParameterType == typeof(string) && clientValue == null) {
                result = string.Empty;
                return true;
            }
            // A null value for a DateTime parameter succeeds with result left null and never
            // reaches the base class.
            if(originalParameterType == typeof(DateTime) && clientValue == null) return true;
            bool res = base.TryNormalize(clientValue, originalParameterType, out result);
            // After base success, a Local DateTime is converted to UTC. For example, 10:00 Local
            // on a server at UTC+3 becomes 07:00 Utc. Utc and Unspecified values stay as they are.
            if(res && originalParameterType == typeof(DateTime)) {
                DateTime dateTimeResult = (DateTime)result;
                if(dateTimeResult.Kind == DateTimeKind.Local) {
                    result = dateTimeResult.ToUniversalTime();
                }
            }
            return res;
        }
    }
}
