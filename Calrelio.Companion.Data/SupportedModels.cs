/*
 * Enumerates the five supported models, with implicit values zero through four.
 */
namespace Calrelio.Companion.Data
{
    public enum SupportedModels
    {
        CS_205,
        CS_210,
        CS_212,
        CS_225,
        CS_825
    }
}
