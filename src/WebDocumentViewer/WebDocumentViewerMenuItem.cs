/*
 * Menu item for the document viewer whose container is fixed to the toolbar.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer {
    using System;
    using System.ComponentModel;
    using DevExpress.XtraReports.Web.ClientControls;

    public class WebDocumentViewerMenuItem : ClientControlsMenuItem {
        const MenuItemContainer DefaultMenuItemContainer = MenuItemContainer.Toolbar;
        public WebDocumentViewerMenuItem() {
            Container = MenuItemContainer.Toolbar;
        }
        /// <summary>
        /// Hides the base Container. The getter always returns Toolbar, and the setter accepts only
        /// Toolbar, as a no-op, throwing for any other value. The constructor's assignment
        /// therefore passes the check, and the attributes keep the property out of designers and
        /// IntelliSense.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DefaultValue(MenuItemContainer.Toolbar), ReadOnly(true), NotifyParentProperty(true)]
        public new MenuItemContainer Container {
            get { return MenuItemContainer.Toolbar; }
            set {
                if(value != DefaultMenuItemContainer) throw new InvalidOperationException("A WebDocumentViewerMenuItem only supports a toolbar as its container.");
            }
        }
    }
}
