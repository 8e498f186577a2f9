namespace DevExpress.XtraReports.Web.Native {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using DevExpress.XtraReports.UI;

    public class ReportResolver {
        /// <summary>
        /// Creates the report whose type's full name is reportEntry, looked up in the given
        /// assemblies (null: every assembly loaded). Null when no report type has that name.
        /// </summary>
        public XtraReport Resolve(string reportEntry, IEnumerable<Assembly> assemblies) {
            foreach(Assembly assembly in assemblies ?? AppDomain.CurrentDomain.GetAssemblies()) {
                Type type = assembly.GetType(reportEntry);
                if(type != null && typeof(XtraReport).IsAssignableFrom(type))
                    return (XtraReport)Activator.CreateInstance(type);
            }
            return null;
        }
    }
}
