/*
 * Updates or resizes the AACS content certificate files. One layer is handled when there is no
 * layer break and two otherwise, and each matching file gets its own CContentCertFile wired to the
 * shared content hash table and the full physical file list.
 */
using System;
using System.Collections;

namespace FileAllocator
{
    public partial class CAllocator
    {
        /// <summary>
        /// コンテンツ証明書(Content000.cer, 2層ならContent001.cer とDUPLICATEのコピー)を更新する
        /// (bResize: 割り当て前に、更新後のサイズへ拡張する)
        /// </summary>
        public Boolean UpdateContentCertFile(bool bResize = false)
        {
            CContentCertFile pCert = null;
            CAllocationFile pFile = null;
            ArrayList pFiles = null;

            // Without CP info there are no certificates to handle, which counts as success.
            if( m_cpInfo == null )
            {
                return true;
            }

            pFiles = GetPhysicalFileList();
            // Layer 0 looks for Content000.cer and layer 1 for Content001.cer.
            for(int nLayer = 0; nLayer < (( m_pLayerBreak == null ) ? 1 : 2); nLayer++ )
            {
                for(int i = 0; i < pFiles.Count; i++ )
                {
                    pFile = pFiles[i] as CAllocationFile;
                    // Every AACS file with the name matches, so a DUPLICATE copy is processed
                    // along with the primary.
                    if( !pFile.AACSFile || string.Compare( pFile.FileName, String.Format("Content00{0}.cer", nLayer), true ) != 0 )
                    {
                        continue;
                    }

                    pCert = new CContentCertFile(m_pED, m_pWD);
                    pCert.SetError( m_pError );
                    pCert.SetPath( pFile.FilePath );
                    pCert.ContentHashTable = m_cpInfo.ContentHashTable;
                    pCert.Files = pFiles;
                    pCert.AllocFile = pFile;
                    // With bResize the certificate is resized using the layer-break file ID, or 0
                    // for a single layer; otherwise it is updated. The first failure ends the
                    // whole run.
                    if( ( bResize ? pCert.ResizeFile( ( m_pLayerBreak == null ) ? 0 : m_pLayerBreak.LayerBreak_FileId ) : pCert.Update() ) == false )
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
