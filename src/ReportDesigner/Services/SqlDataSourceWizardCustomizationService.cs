/*
 * Adds nothing to its DevExpress.DataAccess.Web base; the Obsolete attribute flags each use with a
 * message naming that namespace.
 */
using System;

namespace DevExpress.XtraReports.Web.ReportDesigner.Services {
    [Obsolete("This class has been moved to the DevExpress.DataAccess.Web namespace.")]
    public class SqlDataSourceWizardCustomizationService : DevExpress.DataAccess.Web.SqlDataSourceWizardCustomizationService {
    }
}
