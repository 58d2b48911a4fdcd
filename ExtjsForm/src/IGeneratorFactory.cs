/*
 * Chooses a form generator for the given form type string.
 */
namespace ExtjsForm
{
    public interface IGeneratorFactory
    {
        IFormGenerator GetGenerator(string formType);
    }
}
