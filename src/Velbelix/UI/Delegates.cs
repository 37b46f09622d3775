/*
 * Declares parameterless delegates returning a JSON object or JSON array, plus one returning
 * nothing.
 */
using Newtonsoft.Json;

namespace Velbelix.UI{
    delegate JavaScriptObject channellistUpdate();

    delegate JavaScriptArray timelineUpdate();

    delegate JavaScriptArray todolistUpdate();

    delegate JavaScriptArray userlistUpdate();
   
    delegate void voidDelegate();
}
