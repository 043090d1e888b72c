/*
 * Maps a {category, file name, patient ID} triple to a path under an archive root and copies files
 * between that path and the shared temp file: retrieveEmrFile copies the archived record out to
 * it, and storageEmrFile copies it back in. Both public methods resolve the path through the same
 * private helper, so a file stored with given arguments is found again with the same arguments.
 */
using System;
using System.Configuration;
using System.IO;
using ELBEREX.EmrSysCom;

namespace ELBEREX.EmrSysAdaper
{
    /// <summary>
    /// 病历文件归档：参数为{文件类别, 文件名, 病人ID("" 为当前病人)}，文件经EmrSysPubVar.getTempFileFullName()交换
    /// </summary>
    public static class EMRArchiveAdaperUse
    {
        private static string ArchiveFile(object[] paras)
        {
            string strPatientID = Convert.ToString(paras[2]);
            if (strPatientID.Length == 0) strPatientID = EmrSysPubVar.getCurPatientID();
            // Path.Combine lets an absolute EMRArchivePath replace the application base directory,
            // while a relative one is resolved under it.
            string strRoot = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["EMRArchivePath"]);
            return Path.Combine(strRoot, strPatientID, Convert.ToString(paras[0]), Convert.ToString(paras[1]));
        }

        /// <summary>
        /// 把归档的文件取到临时文件，没有该文件时返回false
        /// </summary>
        public static bool retrieveEmrFile(object[] paras)
        {
            string strFile = ArchiveFile(paras);
            if (!File.Exists(strFile)) return false;
            File.Copy(strFile, EmrSysPubVar.getTempFileFullName(), true);
            return true;
        }

        /// <summary>
        /// 把临时文件存入归档，出错时返回false
        /// </summary>
        public static bool storageEmrFile(object[] paras)
        {
            string strFile = ArchiveFile(paras);
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(strFile));
                File.Copy(EmrSysPubVar.getTempFileFullName(), strFile, true);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
