namespace FileAllocator {
    using System.Runtime.InteropServices;
    [StructLayoutAttribute(LayoutKind.Sequential)]
    [Microsoft.VisualC.MiscellaneousBitsAttribute(1)]
    public struct IMFData_MSTSInfo {
        
        public uint uiTSRecRate;
        
        public byte byNumSSQ;
        
        public uint uiNumSourcePackets;
    }
}
