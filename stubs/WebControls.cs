// Stand-in for the outside web controls library: the client-side events base class that keeps one
// handler per event name, the image settings types that the designer's dialog images use, and the
// attribute that keeps a type out of the help.
using System;
using System.Collections.Generic;

namespace DevExpress.Web {
    public abstract class CallbackClientSideEventsBase {
        readonly Dictionary<string, string> handlers = new Dictionary<string, string>();

        protected string GetEventHandler(string name) {
            string handler;
            return handlers.TryGetValue(name, out handler) ? handler : string.Empty;
        }
        protected void SetEventHandler(string name, string value) {
            handlers[name] = value;
        }
        protected virtual void AddEventNames(List<string> names) {
        }

        /// <summary>
        /// The handlers that the owning control renders: those of the listed event names that are set.
        /// </summary>
        public Dictionary<string, string> GetEventHandlers() {
            var names = new List<string>();
            AddEventNames(names);
            var result = new Dictionary<string, string>();
            foreach(string name in names) {
                string handler = GetEventHandler(name);
                if(!string.IsNullOrEmpty(handler))
                    result[name] = handler;
            }
            return result;
        }
    }

    public interface ISkinOwner {
    }

    public class ImagesBase {
        public ImagesBase(ISkinOwner skinOwner) {
        }
    }

    public class HeaderButtonImageProperties {
    }
}

namespace DevExpress.Web.Internal {
    public class AutoFormatEnableAttribute : Attribute {
    }
}

namespace System.ComponentModel {
    public class DXHelpExcludeAttribute : Attribute {
        public DXHelpExcludeAttribute(bool exclude) {
        }
    }
}
