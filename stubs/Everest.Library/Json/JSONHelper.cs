// Stand-in for Everest.Library, the outside library that can't be had.
using System.Web.Script.Serialization;

namespace Everest.Library.Json
{
    public static class JSONHelper
    {
        public static T DeserializeJSON<T>(string json)
        {
            return new JavaScriptSerializer().Deserialize<T>(json);
        }
    }
}
