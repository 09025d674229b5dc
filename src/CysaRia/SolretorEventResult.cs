/*
 * Value type pairing a 32-bit host number with a 64-bit event vector, both zero by default.
 */
namespace CysaRia
{
    public struct SolretorEventResult
    {
        public uint controllerScsiHost;
        public ulong eventVector;
    }
}
