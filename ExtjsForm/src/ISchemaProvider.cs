/*
 * Looks up a schema by name, with extra name-value options.
 */
using Everest.Library;
using System.Collections.Specialized;
namespace ExtjsForm
{
    public interface ISchemaProvider
    {
        ISchema GetSchema(string name, NameValueCollection nameValues);
    }
}
