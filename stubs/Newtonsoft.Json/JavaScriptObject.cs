// Stand-in for the old Json.NET JavaScriptObject (NuGet serves no version that has it):
// a JSON object as a string-keyed dictionary.
using System.Collections.Generic;

namespace Newtonsoft.Json
{
    public class JavaScriptObject : Dictionary<string, object>
    {
    }
}
