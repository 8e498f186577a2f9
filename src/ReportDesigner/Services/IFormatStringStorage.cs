using System.Collections.Generic;

namespace DevExpress.XtraReports.Web.ReportDesigner.Services {
    /// <summary>
    /// Custom format string patterns by type name.
    /// </summary>
    public interface IFormatStringStorage {
        bool Save(string typeString, string pattern);
        bool Remove(string typeString, string pattern);
        Dictionary<string, string[]> GetAllPatterns();
    }
}
