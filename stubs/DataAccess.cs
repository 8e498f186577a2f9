// Stand-in for the outside data access library: the schema provider factory contract and the
// wizard services' base classes, with no members.
namespace DevExpress.DataAccess.Sql {
    public interface IDBSchemaProvider {
    }
}

namespace DevExpress.DataAccess.Web {
    using DevExpress.DataAccess.Sql;

    public interface IDataSourceWizardDBSchemaProviderFactory {
        IDBSchemaProvider Create();
    }

    public class SqlDataSourceWizardCustomizationService {
    }

    public class WizardConnectionStringsProvider {
    }
}
