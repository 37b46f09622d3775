// Stand-in for the old Json.NET JsonWriter and JsonTextWriter: writing a string value, which is
// what the converters call. The quoting is handed on to the framework's JavaScriptSerializer.
using System.IO;
using System.Web.Script.Serialization;

namespace Newtonsoft.Json
{
    public abstract class JsonWriter
    {
        public abstract void WriteValue(string value);
    }

    /// <summary>
    /// Writes JSON to a TextWriter.
    /// </summary>
    public class JsonTextWriter : JsonWriter
    {
        private TextWriter writer_;

        public JsonTextWriter(TextWriter writer)
        {
            writer_ = writer;
        }

        public override void WriteValue(string value)
        {
            writer_.Write(new JavaScriptSerializer().Serialize(value));
        }
    }
}
