/*
 * Picks the generator for a form type and gives it this factory's schema provider; only the exact
 * names Form and Grid match, and any other name returns null.
 */
namespace ExtjsForm.ExtForm
{
    public class ExtGeneratorFactory : IGeneratorFactory
    {
        private ISchemaProvider schemaProvider;

        public ExtGeneratorFactory(ISchemaProvider schemaProvider)
        {
            this.schemaProvider = schemaProvider;
        }

        public IFormGenerator GetGenerator(string formType)
        {
            switch (formType)
            {
                case "Form":
                    return new ExtFormGenerator() { SchemaProvider = schemaProvider };
                case "Grid":
                    return new ExtGridGenerator() { SchemaProvider = schemaProvider };
                default:
                    return null;
            }
        }
    }
}
