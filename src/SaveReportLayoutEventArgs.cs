using System;

namespace DevExpress.XtraReports.Web
{
    /// <summary>
    /// Event data carrying a report layout's bytes and a parameters string, stored as given by the
    /// constructor and read-only from outside.
    /// </summary>
    public class SaveReportLayoutEventArgs : EventArgs
    {
        public byte[] ReportLayout { get; private set; }
        public string Parameters { get; private set; }

        public SaveReportLayoutEventArgs(byte[] reportLayout, string parameters)
        {
            ReportLayout = reportLayout;
            Parameters = parameters;
        }
    }
}
