// Stand-in for Everest.Library, the outside library that can't be had.
using System.Collections;

namespace Everest.Library.Extjs
{
    /// <summary>
    /// The rows and their count, under the names that an ExtJS JsonReader reads.
    /// </summary>
    public class ExtJsonReaderObject
    {
        public ExtJsonReaderObject(IEnumerable rows, int total)
        {
            this.rows = rows;
            this.total = total;
        }

        public IEnumerable rows { get; set; }
        public int total { get; set; }
    }
}
