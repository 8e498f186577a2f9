// Stand-in for the outside report engine's drill-down service: which drill-down keys are expanded.
using System.Collections.Generic;

namespace DevExpress.XtraReports.Native.DrillDown {
    public interface IDrillDownService {
        IDictionary<string, bool> Keys { get; }
    }

    public class DrillDownService : IDrillDownService {
        public IDictionary<string, bool> Keys { get; } = new Dictionary<string, bool>();
    }

    public static class DrillDownServiceExtensions {
        /// <summary>
        /// A copy of the expanded state by key; empty where the report has no drill-down service.
        /// </summary>
        public static Dictionary<string, bool> GetSerializableState(this IDrillDownService service) {
            return service == null ? new Dictionary<string, bool>() : new Dictionary<string, bool>(service.Keys);
        }
    }
}

namespace DevExpress.XtraReports.Native.Interaction {
    public class SortingFieldInfo {
    }
}
