/*
 * An operation's progress, which exposes the exception recorded for it.
 */
namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native {
    using System;

    public interface IOperationProgress {
        Exception OperationException { get; }
    }
}
