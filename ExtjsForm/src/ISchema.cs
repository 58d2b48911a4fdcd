/*
 * Describes a form built over a source table: its title, user, the URLs for query, details, submit
 * and delete, its grid and form types, references to other schemas and extra grid and form
 * attributes.
 */
using System.Collections.Generic;
using Everest.Library;
using System.Collections.Specialized;

namespace ExtjsForm
{
    /// <summary>
    /// The schema's columns come through IColumnContainer.
    /// </summary>
    public interface ISchema:IColumnContainer
    {
        /// <summary>
        /// 对应源表的名称
        /// </summary>
        string Name { get; set; }
        string Title { get; set; }
        string UserName { get; set; }
        string QueryUrl { get; set; }
        string DetailsUrl { get; set; }
        string SubmitUrl { get; set; }
        string DeleteUrl { get; set; }
        string GridType { get; set; }

        string FormType { get; set; }

        IEnumerable<SchemaRefrence> SchemaRefrences { get; set; }

        NameValueCollection GridAttributes { get; set; }
        NameValueCollection FormAttributes { get; set; }

    }
}
