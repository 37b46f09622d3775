// Stand-in for the old Json.NET JsonConverter: the two members that HtmlColorConverter overrides.
using System;

namespace Newtonsoft.Json
{
    public abstract class JsonConverter
    {
        public abstract void WriteJson(JsonWriter writer, object value);

        public abstract bool CanConvert(Type objectType);
    }
}
