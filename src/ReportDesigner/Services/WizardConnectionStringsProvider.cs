/*
 * Empty subclass of the DevExpress.DataAccess.Web type; Obsolete flags every use, pointing to that
 * namespace.
 */
using System;

namespace DevExpress.XtraReports.Web.ReportDesigner.Services {
    [Obsolete("This class has been moved to the DevExpress.DataAccess.Web namespace.")]
    public class WizardConnectionStringsProvider : DevExpress.DataAccess.Web.WizardConnectionStringsProvider {
    }
}
