/*
 * Normalize converts a client value to the parameter's type through the overridable TryNormalize
 * and throws ArgumentException when that fails. TryNormalize first unwraps Nullable<T> and accepts
 * a value that is already of the target type as it is. Otherwise it parses strings with the type's
 * converter in the invariant culture and converts other values with Convert.ChangeType.
 */
namespace DevExpress.XtraReports.Web.Native.ClientControls.Services {
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Converts a parameter value that the browser sent (a string, a number, an ISO date) to the
    /// parameter's type.
    /// </summary>
    public class ClientParameterValueNormalizer {
        public object Normalize(object clientValue, Type parameterType) {
            object result;
            if(!TryNormalize(clientValue, parameterType, out result))
                throw new ArgumentException(string.Format("The value '{0}' cannot be converted to {1}.", clientValue, parameterType));
            return result;
        }

        protected virtual bool TryNormalize(object clientValue, Type originalParameterType, out object result) {
            result = null;
            // For int?, type becomes int while originalParameterType stays int?, which tells the
            // null check below that null is allowed.
            Type type = Nullable.GetUnderlyingType(originalParameterType) ?? originalParameterType;
            if(clientValue == null)
                return !originalParameterType.IsValueType || type != originalParameterType;
            if(type.IsInstanceOfType(clientValue)) {
                result = clientValue;
                return true;
            }
            try {
                string text = clientValue as string;
                // Text such as "2026" is parsed by the type converter; a non-string such as the
                // double 3.0 for int goes through ChangeType and gives 3.
                result = text != null
                    ? TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text)
                    : Convert.ChangeType(clientValue, type, CultureInfo.InvariantCulture);
                return true;
            } catch(Exception) {
                // Type converters wrap their failures in a plain Exception.
                result = null;
                return false;
            }
        }
    }
}
