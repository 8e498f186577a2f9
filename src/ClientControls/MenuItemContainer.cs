/*
 * Where a client menu item is placed: on the toolbar or in the menu.
 */
namespace DevExpress.XtraReports.Web.ClientControls {
    public enum MenuItemContainer {
        Toolbar,
        Menu
    }
}
