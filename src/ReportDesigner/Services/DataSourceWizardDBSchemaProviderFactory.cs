/*
 * A schema-provider factory whose Create returns null on every call; its attributes hide the class
 * from editor IntelliSense and help.
 */
using System.ComponentModel;
using System.Web;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Web;
using DevExpress.Utils;

namespace DevExpress.XtraReports.Web.ReportDesigner.Services {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DXHelpExclude(true)]
    public class DataSourceWizardDBSchemaProviderFactory : IDataSourceWizardDBSchemaProviderFactory {
        public IDBSchemaProvider Create() {
            return null;
        }
    }
}
