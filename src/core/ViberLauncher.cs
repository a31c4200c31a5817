/*
 * Declares an internal launcher class that has no members.
 */
namespace jalbeRix.core
{
    class ViberLauncher
    {

    }
}
