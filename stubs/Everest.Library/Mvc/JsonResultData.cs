// Stand-in for Everest.Library, the outside library that can't be had.
using System.Collections.Generic;

namespace Everest.Library.Mvc
{
    /// <summary>
    /// The answer that an ExtJS form reads; errors is keyed by field name.
    /// </summary>
    public class JsonResultData
    {
        public JsonResultData()
        {
            success = true;
            errors = new Dictionary<string, string>();
        }

        public bool success { get; set; }
        public string message { get; set; }
        public object data { get; set; }
        public bool closeForm { get; set; }
        public IDictionary<string, string> errors { get; set; }

        public void AddError(string field, string message)
        {
            errors[field] = message;
        }
    }
}
