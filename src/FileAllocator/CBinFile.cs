/*
 * Reads and writes a binary file whose 16- and 32-bit integers are stored most significant byte
 * first. Failures are reported through the shared error object and the base class's error info
 * instead of being thrown. A caller sets the path (plus the digest path for hashed output) and the
 * error object, opens with OpenRead or OpenWrite, then reads, seeks or writes, and finishes with
 * Close. OpenWrite picks one of two write paths: a plain FileStream with a BinaryWriter, or a
 * CDM_Hash object that takes all writes. Each Write overload checks m_hash to route accordingly,
 * and the WriteWithHash overloads build byte arrays with the Copy helpers so both paths write the
 * same byte layout.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using MuxCommon;
using DM_Hash;

namespace FileAllocator
{
    /// <summary>
    /// CUKInfFile derives from this class. Every failure path calls m_pError.SetErrorList, so
    /// SetError must be given a non-null object before any operation that can fail.
    /// </summary>
    public class CBinFile : CMuxBase
    {

        protected CErrorDetail m_pError;

        protected string m_path;
        protected string m_digestPath;

        /// <summary>
        /// Set by OpenRead (stream and reader) or by OpenWrite without hashing (stream and writer);
        /// Close closes and nulls them.
        /// </summary>
        protected FileStream m_fs;
        protected BinaryReader m_br;
        protected BinaryWriter m_bw;

        /// <summary>
        /// Non-null only between a hashed OpenWrite and Close; its presence is what sends every
        /// Write overload to WriteWithHash.
        /// </summary>
        protected CDM_Hash m_hash;
        /// <summary>
        /// Created lazily as 20 zero bytes on the first hashed OpenWrite and passed by reference to
        /// CDM_Hash.init; later hashed opens reuse the same reference instead of allocating again.
        /// </summary>
        protected byte[] m_byDigest;

        public CBinFile(ErrorDelegate pED, WarningDelegate pWD)
            :base(pED, pWD)
        {

        }

        public virtual void SetError(CErrorDetail pError)
        {
            this.m_pError = pError;
        }

        public virtual void SetPath(string path)
        {
            this.m_path = path;
        }

        public virtual void SetHashPath(string path)
        {
            this.m_digestPath = path;
        }

        public virtual bool OpenRead()
        {
            try
            {
                // FileMode.Open fails when the file is absent; the exception is caught below and
                // becomes a false return.
                m_fs = new FileStream(m_path, FileMode.Open, FileAccess.Read);
                m_br = new BinaryReader(m_fs);
            }
            catch (Exception e)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                this.SetErrorInfo(MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList());
                m_fs = null;
                m_br = null;
                return false;
            }
            return true;
        }

        public virtual bool OpenWrite(FileMode mode, bool hash)
        {
            try
            {
                //ファイルが存在している場合は削除
                if (mode == FileMode.Create && File.Exists(m_path))
                {
                    File.Delete(m_path);
                }

                //check sum計算を行わない場合はFileStreamで生成する。
                if (hash)
                {
                    // The buffer is allocated only once per object, so a second hashed open reuses
                    // whatever array the field then holds.
                    if (m_byDigest == null)
                    {
                        m_byDigest = new byte[20];
                        m_byDigest.Initialize();
                    }

                    m_hash = new CDM_Hash();
                    // Any nonzero result from init or open counts as failure; the message comes
                    // from GetErrorString, and the path reported is the digest path here and the
                    // data path after open.
                    if (m_hash.init(1, m_digestPath, ref m_byDigest) != 0)
                    {
                        m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, m_hash.GetErrorString());
                        this.SetErrorInfo(MuxCommon.MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList(), -1, m_digestPath);
                        return false;
                    }

                    // No FileStream is created in hash mode, so m_fs and m_bw are left as they
                    // were and all output goes through m_hash.
                    if (m_hash.open(m_path, 1) != 0)
                    {
                        m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, m_hash.GetErrorString());
                        this.SetErrorInfo(MuxCommon.MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList(), -1, m_path);
                        return false;
                    }
                }
                else
                {
                    m_hash = null;
                    // The mode is passed straight through, so FileMode.Append adds to an existing
                    // file, while for Create the file was already removed above.
                    m_fs = new FileStream(m_path, mode, FileAccess.Write);
                    m_bw = new BinaryWriter(m_fs);
                }
            }
            catch (Exception e)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                this.SetErrorInfo(MuxCommon.MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList(), -1, m_path);
                m_fs = null;
                m_bw = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Releases whatever either open mode created and nulls every handle, so it can follow a
        /// failed open or be called twice. The writer is closed before the stream so its buffered
        /// bytes reach the file.
        /// </summary>
        public virtual void Close()
        {
            if (m_br != null)
            {
                m_br.Close();
            }
            if (m_bw != null)
            {
                m_bw.Close();
            }
            if (m_fs != null)
            {
                m_fs.Close();
            }
            if (m_hash != null)
            {
                m_hash.close();
            }
            m_br = null;
            m_bw = null;
            m_fs = null;
            m_hash = null;
        }


        /// <summary>
        /// Writes only the string's ANSI bytes, with no length prefix and no terminating zero,
        /// unlike BinaryWriter.Write(string). A null string returns false without recording an
        /// error; an empty one returns true and writes nothing.
        /// </summary>
        public virtual bool Write(string val)
        {
            if (m_hash != null)
            {
                return WriteWithHash(val);
            }

            if (val == null)
            {
                return false;
            }
            else if (val.Length == 0)
            {
                return true;
            }

            try
            {
                unsafe
                {
                    // The unmanaged copy is freed in the finally block even if a write throws; the
                    // byte count comes from Encoding.Default, so "AB" writes exactly two bytes.
                    IntPtr ansiHandle = Marshal.StringToHGlobalAnsi(val);
                    try
                    {
                        sbyte* ansiString = (sbyte*)ansiHandle.ToPointer();
                        for (int i = 0, n = System.Text.Encoding.Default.GetByteCount(val); i < n; i++)
                        {
                            // Each sbyte goes through BinaryWriter.Write(sbyte), which emits a
                            // single byte.
                            m_bw.Write(ansiString[i]);
                        }
                        return true;
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(ansiHandle);
                    }
                }
            }
            catch (Exception e)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                this.SetErrorInfo(MuxCommon.MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList(), -1, m_path);
            }
            return false;
        }

        /// <summary>
        /// On the plain path a null array throws inside BinaryWriter and is reported as an error
        /// rather than propagated.
        /// </summary>
        public virtual bool Write(byte[] val)
        {
            if (m_hash != null)
            {
                return WriteWithHash(val);
            }

            try
            {
                m_bw.Write(val);
                return true;
            }
            catch (Exception e)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                this.SetErrorInfo(MuxCommon.MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList(), -1, m_path);
            }
            return false;
        }

        public virtual bool Write(uint val)
        {
            if (m_hash != null)
            {
                return WriteWithHash(val);
            }

            try
            {
                // BinaryWriter always writes little-endian, so reversing first gives big-endian
                // output: 0x12345678 is passed as 0x78563412 and stored as 12 34 56 78.
                m_bw.Write(
                (((val & 0xff000000u) >> 24) |
                ((val & 0x00ff0000u) >> 8) |
                ((val & 0x0000ff00u) << 8) |
                ((val & 0x000000ffu) << 24)));
                return true;
            }
            catch (Exception e)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                this.SetErrorInfo(MuxCommon.MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList(), -1, m_path);
            }
            return false;
        }

        public virtual bool Write(ushort val)
        {
            if (m_hash != null)
            {
                return WriteWithHash(val);
            }

            try
            {
                // The UInt16 cast matters: the shifted expression is an int, and without the cast
                // BinaryWriter would write four bytes. 0x1234 is passed as 0x3412 and stored as 12
                // 34.
                m_bw.Write((UInt16)(((val & 0x00ff) << 8) |
                ((val & 0xff00) >> 8)));
                return true;
            }
            catch (Exception e)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                this.SetErrorInfo(MuxCommon.MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList(), -1, m_path);
            }
            return false;
        }

        public virtual bool Write(byte val)
        {
            if (m_hash != null)
            {
                return WriteWithHash(val);
            }

            try
            {
                m_bw.Write(val);
                return true;
            }
            catch (Exception e)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                this.SetErrorInfo(MuxCommon.MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList(), -1, m_path);
            }
            return false;
        }

        /// <summary>
        /// Encodes through CopyString into a buffer sized by Encoding.Default, so the hashed path
        /// writes the same bytes as Write(string); null and empty strings give the same results as
        /// there.
        /// </summary>
        public virtual bool WriteWithHash(string val)
        {
            byte[] valBytes = null;

            if (val == null)
            {
                return false;
            }
            else if (val.Length == 0)
            {
                return true;
            }
            else
            {
                valBytes = new byte[System.Text.Encoding.Default.GetByteCount(val)];
                valBytes.Initialize();
                CopyString(valBytes, 0, val, valBytes.Length);
                return WriteWithHash(valBytes);
            }
        }

        /// <summary>
        /// Every other WriteWithHash overload ends here. It needs m_hash from a hashed OpenWrite,
        /// passes the full array length to write, and treats any nonzero result as failure.
        /// </summary>
        public virtual bool WriteWithHash(byte[] val)
        {
            if (m_hash.write(ref val, (uint)val.Length) != 0)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, m_hash.GetErrorString());
                this.SetErrorInfo(MuxCommon.MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList(), -1, m_path);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copy32 lays the value out big-endian, matching the byte swap in Write(uint), so both
        /// paths produce identical file contents.
        /// </summary>
        public virtual bool WriteWithHash(uint val)
        {
            byte[] valBytes = null;
            valBytes = new byte[4];
            valBytes.Initialize();
            Copy32(valBytes, 0, val);
            return WriteWithHash(valBytes);
        }

        /// <summary>
        /// Copy16 gives the same two-byte big-endian layout as Write(ushort).
        /// </summary>
        public virtual bool WriteWithHash(ushort val)
        {
            byte[] valBytes = null;
            valBytes = new byte[2];
            valBytes.Initialize();
            Copy16(valBytes, 0, val);
            return WriteWithHash(valBytes);
        }

        public virtual bool WriteWithHash(byte val)
        {
            byte[] valBytes = null;
            valBytes = new byte[1];
            valBytes.Initialize();
            valBytes[0] = val;
            return WriteWithHash(valBytes);
        }

        /// <summary>
        /// Undoes the big-endian storage: bytes 12 34 are read by BinaryReader as 0x3412 and
        /// swapped back to 0x1234. Reading past the end throws before val is assigned, so val keeps
        /// its old value and false is returned.
        /// </summary>
        public virtual bool Read16(ref ushort val)
        {
            try
            {
                val = m_br.ReadUInt16();
                val = (ushort)(((val & 0xff00) >> 8) | ((val & 0x00ff) << 8));
                return true;
            }
            catch (Exception e)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                this.SetErrorInfo(MuxCommon.MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList(), -1, m_path);
            }
            return false;
        }

        /// <summary>
        /// Same reversal for four bytes: stored 12 34 56 78 is read as 0x78563412 and returned as
        /// 0x12345678.
        /// </summary>
        public virtual bool Read32(ref uint val)
        {
            try
            {
                val = m_br.ReadUInt32();
                val = (uint)(((val & 0xff000000) >> 24) |
                ((val & 0x00ff0000) >> 8) |
                ((val & 0x0000ff00) << 8) |
                ((val & 0x000000ff) << 24));
                return true;
            }
            catch (Exception e)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                this.SetErrorInfo(MuxCommon.MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList(), -1, m_path);
            }
            return false;
        }

        /// <summary>
        /// Near the end of the file BinaryReader returns fewer bytes than asked, possibly an empty
        /// array, without any error. Null comes back only when an exception is caught, for example
        /// when a size above int.MaxValue turns negative in the cast.
        /// </summary>
        public virtual byte[] ReadBytes(uint size)
        {
            byte[] ret = null;
            try
            {
                ret = m_br.ReadBytes((int)size);
                return ret;
            }
            catch (Exception e)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                this.SetErrorInfo(MuxCommon.MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList(), -1, m_path);
            }
            return null;
        }

        public virtual string ReadString(uint size)
        {
            return null;
        }

        /// <summary>
        /// Positions m_fs relative to the start of the file, so it needs a stream from OpenRead or
        /// plain OpenWrite. Seeking past the end does not fail here.
        /// </summary>
        public virtual bool Seek(long pos)
        {
            try
            {
                m_fs.Seek(pos, SeekOrigin.Begin);
                return true;
            }
            catch (Exception e)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                this.SetErrorInfo(MuxCommon.MuxStatusCode.FILE_ALLOCATOR_API_ERROR, this.m_pError.GetErrorList(), -1, m_path);
            }
            return false;
        }

        /// <summary>
        /// Copies all of src into dst from pos; dst must hold pos + src.Length bytes, and an
        /// out-of-range index escapes because nothing here catches it.
        /// </summary>
        public virtual void CopyBytes(byte[] dst, int pos, byte[] src)
        {
            for (int i = 0; i < src.Length; i++)
            {
                dst[pos + i] = src[i];
            }
        }

        /// <summary>
        /// Copies at most len ANSI bytes, cut to the string's own byte count, without padding or
        /// terminator: "AB" with len 5 fills two bytes and leaves the other three untouched. A null
        /// string changes nothing.
        /// </summary>
        public virtual void CopyString(byte[] dst, int pos, string str, int len)
        {
            if (str == null)
            {
                return;
            }

            if (System.Text.Encoding.Default.GetByteCount(str) < len)
            {
                len = System.Text.Encoding.Default.GetByteCount(str);
            }

            unsafe
            {
                IntPtr ansiHandle = Marshal.StringToHGlobalAnsi(str);
                try
                {
                    sbyte* ansiString = (sbyte*)ansiHandle.ToPointer();
                    for (int i = 0; i < len; i++)
                    {
                        dst[pos + i] = (byte)ansiString[i];
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(ansiHandle);
                }
            }

        }

        /// <summary>
        /// Stores src most significant byte first: 0x1234 gives dst[pos] = 0x12 and dst[pos + 1] =
        /// 0x34.
        /// </summary>
        public virtual void Copy16(byte[] dst, int pos, UInt16 src)
        {
            dst[pos + 1] = (byte)(src);
            dst[pos] = (byte)(src >> 8);
        }

        /// <summary>
        /// 0x12345678 gives dst[pos..pos+3] = 12 34 56 78, the same order Write(uint) produces.
        /// </summary>
        public virtual void Copy32(byte[] dst, int pos, UInt32 src)
        {
            dst[pos + 3] = (byte)(src);
            dst[pos + 2] = (byte)(src >> 8);
            dst[pos + 1] = (byte)(src >> 16);
            dst[pos + 0] = (byte)(src >> 24);
        }

        /// <summary>
        /// Same big-endian layout over eight bytes; each mask isolates one byte before it is
        /// shifted down to the low bits.
        /// </summary>
        public virtual void Copy64(byte[] dst, int pos, UInt64 src)
        {
            dst[pos + 7] = (byte)(src & 0xff);
            dst[pos + 6] = (byte)((src & 0xff00) >> 8);
            dst[pos + 5] = (byte)((src & 0xff0000) >> 16);
            dst[pos + 4] = (byte)((src & 0xff000000) >> 24);
            dst[pos + 3] = (byte)((src & 0xff00000000) >> 32);
            dst[pos + 2] = (byte)((src & 0xff0000000000) >> 40);
            dst[pos + 1] = (byte)((src & 0xff000000000000) >> 48);
            dst[pos + 0] = (byte)((src & 0xff00000000000000) >> 56);
        }


    }
}
