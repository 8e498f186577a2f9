/*
 * Format-string storage whose Save and Remove return false on every call, whose pattern set starts
 * empty, and whose virtual members let a subclass supply real storage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraReports.Web.ReportDesigner.Services
{
    public class DefaultFormatStringStorage : IFormatStringStorage
    {
        protected Dictionary<string, string[]> DefaultCustomSet { get; private set; }

        public DefaultFormatStringStorage()
        {
            this.DefaultCustomSet = new Dictionary<string, string[]>();
        }

        public virtual bool Save(string typeString, string pattern)
        {
            return false;
        }
        public virtual bool Remove(string typeString, string pattern)
        {
            return false;
        }
        public virtual Dictionary<string, string[]> GetAllPatterns()
        {
            // Returns the same dictionary instance each time, so a caller's changes show up on
            // later calls.
            return this.DefaultCustomSet;
        }
        public static string GetFormatStringPreview(string typeString, string defaultValue, string pattern)
        {
            Type type = Type.GetType(typeString);
            TypeConverter conv = TypeDescriptor.GetConverter(type);
            // Example: "System.Int32", "5" and "{0:D3}" give 5 from Int32Converter, then "005"; a
            // type whose converter cannot read strings formats "".
            object val = conv.CanConvertFrom(typeof(string)) ? conv.ConvertFromString(defaultValue) : "";
            return string.Format(pattern, val);
        }
    }
}
