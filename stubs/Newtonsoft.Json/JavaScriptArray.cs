// Stand-in for the old Json.NET JavaScriptArray (NuGet serves no version that has it):
// a JSON array as a list of objects.
using System.Collections.Generic;

namespace Newtonsoft.Json
{
    public class JavaScriptArray : List<object>
    {
    }
}
