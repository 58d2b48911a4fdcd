/*
 * Produces form output as a string from a schema name and config options, and holds a settable
 * schema provider.
 */
using System.Collections.Specialized;
namespace ExtjsForm
{
    public interface IFormGenerator
    {
        ISchemaProvider SchemaProvider { get; set; }
        /// <param name="config">
        /// formType,TableIn
        /// </param>
        string Generate(string schemaName, NameValueCollection config);
    }
}
