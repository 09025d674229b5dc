namespace CysaRia
{
    public struct SolretorServerInfo
    {
        public uint CallResult;
        public uint MajorVer;
        public uint MinorVer;
        public uint Hotfix;
        public uint Build;
        /// <summary>
        /// In a default SolretorServerInfo, Access is Denied and every version field is zero.
        /// </summary>
        public SolretorAccessRights Access;
        public ulong ServiceSupportedFeatures;
    }
}
