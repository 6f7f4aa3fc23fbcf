/*
 * Declares an empty internal class CSGroup that has no members.
 */
namespace CSDataLib
{
    class CSGroup
    {
    }
}
