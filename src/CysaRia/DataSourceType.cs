/*
 * Two kinds of data source; a default instance of this enum is SessionData, the zero value.
 */
namespace CysaRia
{
    public enum DataSourceType
    {
        SessionData,
        VolatileData
    }
}
