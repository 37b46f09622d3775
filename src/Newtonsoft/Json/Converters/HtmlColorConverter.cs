/*
 * Serialises System.Drawing.Color values for Json.NET as HTML colour strings. CanConvert makes the
 * converter apply to Color, and WriteJson writes the converted text.
 */
using System;

using Newtonsoft.Json;

namespace Newtonsoft.Json.Converters
{
    /// <summary>
    /// JSON.Net用の色型、HTMLカラーコードコンバーター
    /// </summary>
    public class HtmlColorConverter : JsonConverter
    {
        // <summary>
        // JSONへの書き出し処理
        // </summary>
        public override void WriteJson(JsonWriter writer, object value)
        {
            // ColorTranslator.ToHtml gives a known colour's name, or a "#RRGGBB" string for other
            // colours.
            writer.WriteValue(System.Drawing.ColorTranslator.ToHtml((System.Drawing.Color)value));
        }

        /// <summary>
        /// このコンバータを実行するかの判定
        /// </summary>
        public override bool CanConvert(Type valueType)
        {
            return typeof(System.Drawing.Color).IsAssignableFrom(valueType);
        }
    }
}
