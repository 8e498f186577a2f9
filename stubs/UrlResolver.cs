// Stand-in for the outside utilities' URL resolver: with no request, it maps an application-relative
// path under the application's base folder.
using System;
using System.IO;

namespace DevExpress.Utils {
    public class UrlResolver {
        protected virtual object Server { get { return null; } }

        public virtual string MapPath(string url) {
            string relative = url.TrimStart('~').TrimStart('/', '\\').Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relative);
        }
    }
}
