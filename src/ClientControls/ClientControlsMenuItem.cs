/*
 * A client menu item whose Container puts it on the toolbar or in the menu.
 */
namespace DevExpress.XtraReports.Web.ClientControls {
    public class ClientControlsMenuItem {
        public MenuItemContainer Container { get; set; }
    }
}
