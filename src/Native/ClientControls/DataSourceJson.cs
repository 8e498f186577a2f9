namespace DevExpress.XtraReports.Web.Native.ClientControls {
    /// <summary>
    /// A data source as the client scripts receive it: its name, its binding id and its data as JSON.
    /// </summary>
    public class DataSourceJson {
        public string Name { get; set; }
        public string Id { get; set; }
        public string Data { get; set; }
    }
}
