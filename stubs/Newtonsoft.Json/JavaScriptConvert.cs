// Stand-in for the reading half of the old Json.NET JavaScriptConvert: the parsing is handed on
// to the framework's JavaScriptSerializer, whose dictionaries and arrays are turned into
// JavaScriptObject and JavaScriptArray.
using System.Collections;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Newtonsoft.Json
{
    public static class JavaScriptConvert
    {
        /// <summary>
        /// Reads JSON text; objects come back as JavaScriptObject, arrays as JavaScriptArray.
        /// </summary>
        public static object DeserializeObject(string json)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            serializer.MaxJsonLength = int.MaxValue;
            return convert(serializer.DeserializeObject(json));
        }

        private static object convert(object value)
        {
            IDictionary<string, object> dict = value as IDictionary<string, object>;
            if (dict != null)
            {
                JavaScriptObject obj = new JavaScriptObject();
                foreach (KeyValuePair<string, object> pair in dict)
                    obj.Add(pair.Key, convert(pair.Value));
                return obj;
            }
            if (value is IList)
            {
                JavaScriptArray array = new JavaScriptArray();
                foreach (object item in (IList)value)
                    array.Add(convert(item));
                return array;
            }
            return value;
        }
    }
}
