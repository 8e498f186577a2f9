/*
 * Adapts background page building to the web by running queued work inline and leaving it to
 * callers when Tick fires.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using System;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting.Native;

    public class WebBackgroundPageBuildEngineStrategy : BackgroundPageBuildEngineStrategy {
        public override event EventHandler Tick {
            add { TickEvent += value; }
            remove { TickEvent -= value; }
        }
        /// <summary>
        /// Runs the method synchronously on the calling thread instead of posting it elsewhere.
        /// </summary>
        public override void BeginInvoke(Action0 method) {
            method();
        }
        /// <summary>
        /// Raises Tick on demand; no timer drives it, so building only advances when something
        /// calls DoTick.
        /// </summary>
        public virtual void DoTick() {
            if(TickEvent != null)
                TickEvent(this, EventArgs.Empty);
        }
        event EventHandler TickEvent;
    }

}
