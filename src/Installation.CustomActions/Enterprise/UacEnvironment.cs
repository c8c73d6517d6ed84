/*
 * Declares a class without members, which the elevation action takes as a parameter.
 */
namespace Enterprise.Common
{
    public class UacEnvironment
    {
    }
}
