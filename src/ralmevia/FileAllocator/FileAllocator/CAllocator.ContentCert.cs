using System;
using System.Collections;

namespace FileAllocator
{
    public partial class CAllocator
    {
        /// <summary>
        /// コンテンツ証明書(Content000.cer, 2層ならContent001.cer とDUPLICATEのコピー)を更新する
        /// </summary>
        public Boolean UpdateContentCertFile()
        {
            CContentCertFile pCert = null;
            CAllocationFile pFile = null;
            ArrayList pFiles = null;

            if( m_cpInfo == null )
            {
                return true;
            }

            pFiles = GetPhysicalFileList();
            for(int nLayer = 0; nLayer < (( m_pLayerBreak == null ) ? 1 : 2); nLayer++ )
            {
                for(int i = 0; i < pFiles.Count; i++ )
                {
                    pFile = pFiles[i] as CAllocationFile;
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
                    if( pCert.Update() == false )
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
