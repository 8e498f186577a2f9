/*
 * Copies each data source's name, id and data, in order, into a client data contract; a null array
 * throws in Select.
 */
using System.Linq;
using DevExpress.XtraPrinting.WebClientUIControl.DataContracts;

namespace DevExpress.XtraReports.Web.Native.ClientControls {
    public static class ContractConverter {
        public static DataSourceInfo[] ConvertToContracts(DataSourceJson[] dataSources) {
            return dataSources.Select(x => new DataSourceInfo { Name = x.Name, Id = x.Id, Data = x.Data }).ToArray();
        }
    }
}
