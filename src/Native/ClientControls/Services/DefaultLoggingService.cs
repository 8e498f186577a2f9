namespace DevExpress.XtraReports.Web.Native.ClientControls.Services {
    using System;
    using System.Diagnostics;

    public class DefaultLoggingService {
        public static DefaultLoggingService ExtendedLogger { get; } = new DefaultLoggingService();

        /// <summary>
        /// Writes the message and the exception to System.Diagnostics.Trace.
        /// </summary>
        public virtual void LogException(Exception exception, string message) {
            Trace.TraceError("{0}: {1}", message, exception);
        }
    }
}
