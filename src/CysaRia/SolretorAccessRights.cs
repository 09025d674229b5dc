/*
 * Access levels from none to full; the zero default is Denied.
 */
namespace CysaRia
{
    public enum SolretorAccessRights
    {
        Denied,
        Read,
        ReadAndWrite
    }
}
