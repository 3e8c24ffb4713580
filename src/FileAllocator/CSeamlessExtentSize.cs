/*
 * Computes the minimum extent size, in bytes, that a stream at a given recording rate needs before
 * a jump of a given width. CalcMinSize picks an access time from width tables chosen by drive type
 * and layer flag, then multiplies it by the drive read rate. It scales that by the ratio of stream
 * rate to the remaining read rate. It then applies a 500,000-byte floor and rounds up to whole
 * blocks of 32 sectors, or 16 for BD9. Failures return -1 and leave a message in m_errorStr.
 */
using System;
using MuxCommon;

namespace FileAllocator
{
	/// <summary>
	/// Calculation of Extent
	/// </summary>
	public class CSeamlessExtentSize
	{
		/// <summary>
		/// Recording Rate
		/// </summary>
		public uint m_nRecRate;
		/// <summary>
		/// Jump Gap
		/// </summary>
		public uint m_nWidth;
		/// <summary>
		/// Whether it is a Second Layer
		/// </summary>
		public bool m_bLayer;
		/// <summary>
		/// Drive type
		/// </summary>
		public MuxDriveType m_driveType;
		/// <summary>
		/// Error content
		/// </summary>
		public string m_errorStr;

		/// <summary>
		/// Constructor
		/// </summary>
		public CSeamlessExtentSize(uint recRate, uint width, bool layer, MuxDriveType type)
		{
			m_nRecRate = recRate;
			m_nWidth = width;
			m_bLayer = layer;
			m_driveType = type;
			// An empty m_errorStr marks no failure. CalcMinSize sets it on the first error, and
			// any later call then returns -1 at once.
			m_errorStr = "";
		}

		/// <summary>
		/// MinimumSize Extent Calculation
		/// </summary>
		/// <returns>bytes. -1:fail</returns>
		public Int64 CalcMinSize()
		{
			Int64 retSize = 0;
			// The stored rate times 8 is compared with bps limits, so m_nRecRate is treated as
			// bytes per second.
			Int64 bps = m_nRecRate * 8;
			uint blk;

			Int64 accessTime = GetAccessTime();

			Int64 bdRate = 54000000;	//< bps
			if (m_errorStr.Length > 0)
			{
				return -1;
			}
			// BD9 allows at most 28,000,000 bps and reads at 33,229,999. Other drives allow
			// 48,000,000 and read at 54,000,000. The message divides by 1048576, so a rate of
			// 50,000,000 bps shows as 47Mbps.
			if (m_driveType == MuxDriveType.BD9)
			{
				if (bps > 28000000)
				{
					bps = bps / 1048576;
					m_errorStr = string.Format("TS_Recording_Rate is larger than 28Mbps. ({0}Mbps)", bps.ToString());
					return -1;
				}
				bdRate = 33229999;
			}
			else
			{
				if (bps > 48000000)
				{
					bps = bps / 1048576;
					m_errorStr = string.Format("TS_Recording_Rate is larger than 48Mbps. ({0}Mbps)", bps.ToString());
					return -1;
				}
			}

			if ((bps <= 0))
			{
				m_errorStr = "Failed in the acquisition of TS_Recording_rate.";
				return -1;
			}

			// Example on BD50: rate 5,000,000 (bps 40,000,000) with no layer flag and width 30000
			// gives access 350. ST = 350 × 54,000,000 / 8000 = 2,362,500, and prod = 7,680,000,000
			// / 2,472,000,000 ≈ 3.107. The size is 7,339,805 bytes, which rounds to 3584 sectors,
			// or 7,340,032 bytes.
			Int64 Ta;
			Ta = accessTime * bdRate;
			double ST;
			ST = Ta / 8000.0;
			Ta = bps * 24 * 8;
			Int64 RD_DW;
			// The divisor stays positive because the rate limits above keep bps × 192 under bdRate
			// × 188 on both drive types.
			RD_DW = bdRate * 188 - bps * 24 * 8;
			double prod;
			prod = Ta / (double)RD_DW;
			retSize = ((Int64)(ST * prod));
			if (retSize <= 0)
			{
				m_errorStr = "Failed in the acquisition of TS_Recording_rate.";
				return -1;
			}

			// Results below 500,000 bytes are raised to it, which after rounding gives 256 sectors
			// (524,288 bytes) on either drive type.
			Int64 MIN = 500 * 1000;	///< [bytes]
			if (retSize < MIN)
			{
				retSize = MIN;
			}
			// Rounds up to sectors, then to a multiple of 32 sectors (16 for BD9), so 3583.9
			// sectors become 3584.
			blk = (uint)(retSize / 2048);
			if ((retSize % 2048) != 0) blk++;
			// Extent size alignment.
			if (m_driveType == MuxDriveType.BD9)
			{
				blk = ((blk+15)/16)*16;
			}
			else
			{
				blk = ((blk+31)/32)*32;
			}
			retSize = blk * 2048;
			return retSize;
		}
		/// <summary>
		/// Acquisition of Access Timing
		/// </summary>
		/// <returns>Access timing</returns>
		private uint GetAccessTime()
		{
			uint acc = 0;

			if (m_driveType == MuxDriveType.BD9)
			{
				acc = GetAccessTimeBD9();
			}
			else
			{
				acc = GetAccessTimeBD25_50();
			}

			return acc;
		}

		/// <summary>
		/// Acquisition of Access Timing(BD25/50)
		/// </summary>
		/// <returns></returns>
		private uint GetAccessTimeBD25_50()
		{
			// Widths up to 5000, 10000 and 20000, and anything wider, give 179, 210, 270 and 330.
			// With the layer flag, 380 is added, so a width of 3000 gives 559. Without it, the 330
			// step ends at 40000, wider jumps give 650, and 20 is added.
			uint ret = 0;
			uint Access = 20;
			uint Laser = 360;

			if (m_bLayer)	//< True:Layer#1, False:Layer#0
			{
				if (m_nWidth <= 5 * 1000)
				{
					ret = 179;
				}
				else if (m_nWidth <= 10 * 1000)
				{
					ret = 210;
				}
				else if (m_nWidth <= 20 * 1000)
				{
					ret = 270;
				}
				else if (m_nWidth <= 40 * 1000)
				{
					ret = 330;
				}
				else
				{
					ret = 330;
				}

				ret += Access + Laser;
			}
			else
			{
				if (m_nWidth <= 5 * 1000)
				{
					ret = 179;
				}
				else if (m_nWidth <= 10 * 1000)
				{
					ret = 210;
				}
				else if (m_nWidth <= 20 * 1000)
				{
					ret = 270;
				}
				else if (m_nWidth <= 40 * 1000)
				{
					ret = 330;
				}
				else if (m_nWidth <= 640 * 1000)
				{
					ret = 650;
				}
				else
				{
					ret = 650;
				}
				ret += Access;
			}
			return ret;
		}
		/// <summary>
		/// Acquisition of access timing(BD9)
		/// </summary>
		/// <returns>time</returns>
		private uint GetAccessTimeBD9()
		{
			// Uses the same steps as BD25/50 with the widths divided by five (1000, 2000, 4000,
			// 8000, 128000). It adds 16 instead of 20, plus 360 with the layer flag.
			uint ret = 0;
			uint Access = 16;
			uint Laser = 360;

			if (m_bLayer)	// True:Layer#1, False:Layer#0
			{
				if (m_nWidth <= 1 * 1000)
				{
					ret = 179;
				}
				else if (m_nWidth <= 2 * 1000)
				{
					ret = 210;
				}
				else if (m_nWidth <= 4 * 1000)
				{
					ret = 270;
				}
				else if (m_nWidth <= 8 * 1000)
				{
					ret = 330;
				}
				else
				{
					ret = 330;
				}

				ret += Access + Laser;
			}
			else
			{
				if (m_nWidth <= 1 * 1000)
				{
					ret = 179;
				}
				else if (m_nWidth <= 2 * 1000)
				{
					ret = 210;
				}
				else if (m_nWidth <= 4 * 1000)
				{
					ret = 270;
				}
				else if (m_nWidth <= 8 * 1000)
				{
					ret = 330;
				}
				else if (m_nWidth <= 128 * 1000)
				{
					ret = 650;
				}
				else
				{
					ret = 650;
				}
				ret += Access;
			}
			return ret;
		}
	}
}
