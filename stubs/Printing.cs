// Stand-in for the outside printing system: a document whose page building can be stopped, the
// printing system that holds it, the background page-building hooks, the export options and the
// data source description sent to the web client.
using System;
using DevExpress.Utils;

namespace DevExpress.Utils {
    public delegate void Action0();
}

namespace DevExpress.XtraPrinting {
    public class Document {
        public bool IsPageBuildingStopped { get; private set; }

        public void StopPageBuilding() {
            IsPageBuildingStopped = true;
        }
    }

    public class PrintingSystemBase {
        public Document Document { get; } = new Document();
    }

    public class ExportOptions {
    }
}

namespace DevExpress.XtraPrinting.Preview {
    public interface IBackgroundService {
        void PerformAction();
    }
}

namespace DevExpress.XtraPrinting.Native {
    public abstract class BackgroundPageBuildEngineStrategy {
        public abstract event EventHandler Tick;
        public abstract void BeginInvoke(Action0 method);
    }
}

namespace DevExpress.XtraPrinting.WebClientUIControl.DataContracts {
    public class DataSourceInfo {
        public string Name { get; set; }
        public string Id { get; set; }
        public string Data { get; set; }
    }
}
