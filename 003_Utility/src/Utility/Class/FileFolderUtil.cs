/*
 * Recursively copies a folder into another folder, recreating the source folder's name and its
 * subfolders under the destination.
 */
using System;
using System.IO;

namespace Utility
{
    public class FileFolderUtil
    {
        /// <summary>
        /// 文件夹复制
        /// </summary>
        /// <param name="sourceFolder">要复制的文件夹</param>
        /// <param name="destFolder">复制到目标文件夹</param>
        public static int CopyFolder(string sourceFolder, string destFolder)
        {
            try
            {
                string folderName = Path.GetFileName(sourceFolder);
                // The copy goes into destFolder plus the source folder's own name, so copying a
                // folder named data into backup fills backup\data.
                string destfolderdir = Path.Combine(destFolder, folderName);
                string[] filenames = Directory.GetFileSystemEntries(sourceFolder);
                for (int i = 0; i < filenames.Length; i++)
                {
                    string file = filenames[i];
                    if (Directory.Exists(file))
                    {
                        string currentdir = Path.Combine(destfolderdir, Path.GetFileName(file));
                        if (!Directory.Exists(currentdir))
                        {
                            Directory.CreateDirectory(currentdir);
                        }
                        // The recursive call gets destfolderdir as its destination, so it appends
                        // the subfolder's name again and lands in the directory created just
                        // above.
                        CopyFolder(file, destfolderdir);
                    }
                    else
                    {
                        string srcfileName = Path.Combine(destfolderdir, Path.GetFileName(file));
                        if (!Directory.Exists(destfolderdir))
                        {
                            Directory.CreateDirectory(destfolderdir);
                        }
                        // File.Copy does not overwrite, so an existing target file raises an
                        // IOException, which is rethrown; otherwise the method returns 1. An empty
                        // top-level source folder creates nothing.
                        File.Copy(file, srcfileName);
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
