/*
 * Image settings for a dialog form that add a close-button image object, created in the
 * constructor so the property holds an object from construction on.
 */
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Internal;

namespace DevExpress.XtraReports.Web {
    public class ImagesDialogForm : ImagesBase {
        public ImagesDialogForm(ISkinOwner skinOwner) : base(skinOwner) {
            CloseButtonImage = new HeaderButtonImageProperties();
        }
        /// <summary>
        /// Content serialization with PersistenceMode.InnerProperty writes the image's own
        /// sub-properties as nested markup, and the private setter keeps the constructor's instance
        /// as the only one.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable, NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
        public HeaderButtonImageProperties CloseButtonImage { get; private set; }
    }
}
