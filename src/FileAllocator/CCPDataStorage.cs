/*
 * Plain data holders with public fields and no behavior: general settings, a table of sector
 * locations, per-unit encryption attributes, and an extent entry linking an allocation file to
 * sectors. Every field starts at zero, null or false, so an unset value cannot be told apart from
 * an explicit zero.
 */
using System;
using MuxCommon;

namespace FileAllocator
{
    /// <summary>
    /// Its two string fields default to null rather than empty, so code reading them must allow for
    /// an unset value.
    /// </summary>
    public class CCPGeneral
    {
        public string CPTBL_Version = null;
        public byte Layer_Type = 0;
        public byte Current_Layer = 0;
        public byte Disc_Capacity = 0;
        public byte BCA_Flag = 0;
        public byte CP_mode = 0;
        public string Unique_ID = null;
        public byte Region_Code = 0;
        public uint Size_of_Location_Block = 0; // Number of sectors 
        public uint Size_of_Encryption_Block_Header = 0; // Number of sectors 
        public uint Size_of_Encryption_Block_Entry = 0; // Number of sectors or entries
    }

    /// <summary>
    /// Most items form a group of a location, a BAK_ location of the same kind, and either an
    /// offset or a reserved length. The SKB entries repeat this group six times, and Num_of_UK and
    /// Num_of_SKB are counts rather than locations.
    /// </summary>
    public class CCPLocation
    {
        //Sector numbers(LSN)
        public uint UD_START_Location = 0;
        public uint UD_Sector_Length = 0; //Unit : sectors
        public uint UCD_START_Location = 0;
        public uint UCD_Sector_Length = 0; //Unit : sectors
        public uint CHT_Location = 0;
        public uint BAK_CHT_Location = 0;
        public uint CHT_Offset = 0;
        public uint Content_Cert_Location = 0;
        public uint BAK_Content_Cert_Location = 0;
        public uint Content_Cert_Offset = 0;
        public uint CRL_Location = 0;
        public uint BAK_CRL_Location = 0;
        public uint CRL_Reserved_Length = 0; //Unit : sectors
        public uint UK_Inf_Location = 0;
        public uint BAK_UK_Inf_Location = 0;
        public uint UK_Inf_Offset = 0;
        public uint Num_of_UK = 0;
        public uint MKB_RO_Location = 0;
        public uint BAK_MKB_RO_Location = 0;
        public uint MKB_RO_Reserved_Length = 0; //Unit : sectors
        public uint MKB_RW_Location = 0;
        public uint BAK_MKB_RW_Location = 0;
        public uint MKB_RW_Reserved_Length = 0; //Unit : sectors
        public uint SKF_Location = 0;
        public uint BAK_SKF_Location = 0;
        public uint Num_of_SKB = 0;
        public uint SKB1_Location = 0;
        public uint BAK_SKB1_Location = 0;
        public uint SKB1_Reserved_Length = 0; //Unit : sectors
        public uint SKB2_Location = 0;
        public uint BAK_SKB2_Location = 0;
        public uint SKB2_Reserved_Length = 0; //Unit : sectors
        public uint SKB3_Location = 0;
        public uint BAK_SKB3_Location = 0;
        public uint SKB3_Reserved_Length = 0; //Unit : sectors
        public uint SKB4_Location = 0;
        public uint BAK_SKB4_Location = 0;
        public uint SKB4_Reserved_Length = 0; //Unit : sectors
        public uint SKB5_Location = 0;
        public uint BAK_SKB5_Location = 0;
        public uint SKB5_Reserved_Length = 0; //Unit : sectors
        public uint SKB6_Location = 0;
        public uint BAK_SKB6_Location = 0;
        public uint SKB6_Reserved_Length = 0; //Unit : sectors
    }

    /// <summary>
    /// All numeric fields are single bytes except CPS_Unit_No (16 bits) and Clip_AV_File_No (32
    /// bits). The two Last_Sector flags default to false and must be set explicitly.
    /// </summary>
    public class CCPEncryption
    {
        //CPS Unit
        public byte Encryption_Flag = 0;
        public byte Data_Type = 0;
        public ushort CPS_Unit_No = 0;
        public byte SK_Range = 0;
        public byte Segment_No = 0;
        public byte Variation_No = 0;
        public uint Clip_AV_File_No = 0;
        public Boolean Usage_File_Flag = false; //Flag for including Usage File
        public Boolean Root_Cert_Flag = false; //Flag for including Root Cert File
        public Boolean Last_Sector_of_Clip = false;
        public Boolean Last_Sector_of_Layer = false;

    }

    /// <summary>
    /// Pairs a CAllocationFile with an LSN and a BlockCount; the file reference has no initializer
    /// and stays null until assigned.
    /// </summary>
    public class CCPExtentItem
    {
        public CAllocationFile file;
        public uint LSN;
        public uint BlockCount;

        public Boolean isLastEx = false; //Flag for last extent
    }
}
