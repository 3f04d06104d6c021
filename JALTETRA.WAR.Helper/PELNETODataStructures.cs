/*
 * Declares an empty internal class with no members or behavior.
 */
namespace JALTETRA.WAR.Helper
{
    internal class PELNETODataStructures
    {
    }
}
