/*
 * Holds a read-only snapshot of document-build progress: the page count, a progress value, a
 * completion flag and any build error. The build error is also exposed as
 * IOperationProgress.OperationException.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native {
    using System;

    public class HotWebPreviewDocumentProgress : IOperationProgress {
        public int PagesCount { get; private set; }
        public int Progress { get; private set; }
        public bool IsComplete { get; private set; }
        public Exception BuildException { get; private set; }

        public HotWebPreviewDocumentProgress(int pagesCount, int progress, bool isComplete, Exception buildException) {
            this.PagesCount = pagesCount;
            this.Progress = progress;
            this.IsComplete = isComplete;
            this.BuildException = buildException;
        }

        /// <summary>
        /// Implemented explicitly so that code working with IOperationProgress sees the build
        /// failure without knowing this class.
        /// </summary>
        Exception IOperationProgress.OperationException {
            get { return BuildException; }
        }
    }
}
