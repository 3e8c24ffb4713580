/*
 * Holds two uint fields around one byte in sequential layout, so marshaling puts them at byte
 * offsets 0, 4 and 8.
 */
namespace FileAllocator {
    using System.Runtime.InteropServices;
    [StructLayoutAttribute(LayoutKind.Sequential)]
    [Microsoft.VisualC.MiscellaneousBitsAttribute(1)]
    public struct IMFData_M2TSInfo {
        
        public uint uiTSRecRate;
        
        public byte byNumSSQ;
        
        public uint uiNumSourcePackets;
    }
}
