/*
 * Writes data to a file while computing a SHA-1 digest over the same bytes. Calls go init, then
 * open, any number of writes, then close. init keeps the caller's array, and close finishes the
 * hash, copies it into that array and, if the mode is nonzero and a path was given, writes it to
 * the digest file. ResetInitMode clears the mode so no digest file is written. Failures return -1
 * or are kept as message text for GetErrorString.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace DM_Hash
{
	/// <summary>
	/// ファイルへ書き込みながら、書き込んだデータのダイジェスト(SHA-1)を計算するクラス
	///   init  : ダイジェストの計算方式(1 = SHA-1)、ダイジェストファイルのパス、結果を受け取る配列を登録する
	///   open  : 書き込むファイルを開く(1 = 新規作成)
	///   write : データを書き込み、ダイジェストへ加える
	///   close : ファイルを閉じ、ダイジェストを配列と(指定があれば)ダイジェストファイルへ出力する
	/// 戻り値は 0 が成功、それ以外は失敗(理由は GetErrorString で取得する)
	/// </summary>
	public class CDM_Hash
	{
		private int m_mode;
		private string m_digestPath;
		private byte[] m_digest;
		private HashAlgorithm m_algorithm;
		private FileStream m_stream;
		private string m_error = "";

		public int init(int mode, string digestPath, ref byte[] digest)
		{
			m_mode = mode;
			m_digestPath = digestPath;
			// The caller's array is filled in place by close, so it must hold at least 20 bytes or
			// Array.Copy throws.
			m_digest = digest;
			m_algorithm = SHA1.Create();
			return 0;
		}

		public int open(string path, int mode)
		{
			try
			{
				// Mode 1 truncates an existing file; any other mode opens it without truncating,
				// so older bytes past the new data stay.
				m_stream = new FileStream(path, (mode == 1) ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.Write);
			}
			catch (Exception e)
			{
				m_error = e.Message;
				return -1;
			}
			return 0;
		}

		public int write(ref byte[] data, uint length)
		{
			try
			{
				m_stream.Write(data, 0, (int)length);
				// Bytes are hashed only after the file write succeeds; a null output buffer means
				// only the hash state changes.
				m_algorithm.TransformBlock(data, 0, (int)length, null, 0);
			}
			catch (Exception e)
			{
				m_error = e.Message;
				return -1;
			}
			return 0;
		}

		public void close()
		{
			if (m_stream != null)
			{
				m_stream.Close();
				m_stream = null;
			}
			// The algorithm is null before init or after an earlier close, so a repeated close
			// only closes the stream.
			if (m_algorithm == null)
			{
				return;
			}
			// The empty final block completes the hash; Hash is readable only after this.
			m_algorithm.TransformFinalBlock(new byte[0], 0, 0);
			Array.Copy(m_algorithm.Hash, m_digest, 20);
			m_algorithm = null;
			if (m_mode != 0 && !string.IsNullOrEmpty(m_digestPath))
			{
				try
				{
					File.WriteAllBytes(m_digestPath, m_digest);
				}
				catch (Exception e)
				{
					// close returns nothing, so a failed digest-file write shows up only through
					// GetErrorString.
					m_error = e.Message;
				}
			}
		}

		public string GetErrorString()
		{
			return m_error;
		}

		// エラー発生時に呼ばれ、ダイジェストファイルを出力しないようにする
		public void ResetInitMode()
		{
			m_mode = 0;
		}
	}
}
