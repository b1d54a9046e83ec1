/*
 * Static file helpers for writing text, extracting and building zip archives, copying WPF resource
 * content to disk, moving directory trees, copying a stream from an offset, pruning old files,
 * choosing a spare drive and naming temporary images. Some methods catch exceptions, log them
 * through Log.L and signal failure with false or an empty string, while others let exceptions
 * reach the caller. CompressFile is the only caller of RefreshDir and CopyFiles, which stage files
 * in a temporary folder before it is zipped.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Windows;

namespace CoreUtils.Utils
{
    public class FileUtils
    {
        /// <summary>
        /// Creates or overwrites the file; any failure, such as a missing folder, is logged and
        /// swallowed, so the returned task does not fault.
        /// </summary>
        public static async Task WriteTextAsync(string filePath, string text)
        {
            try
            {
                using StreamWriter outputFile = new StreamWriter(filePath);
                await outputFile.WriteAsync(text);
            }
            catch (Exception e)
            {
                Log.L.error($"FileUtils Write text to File failed. FilePath={filePath} Error={e}");
            }
        }

        /// <summary>
        /// Appends, creating the file if absent; unlike WriteTextAsync, exceptions reach the
        /// awaiting caller.
        /// </summary>
        public static async Task WriteTextAppend(string filePath, string text)
        {
            using StreamWriter outputFile = File.AppendText(filePath);
            await outputFile.WriteAsync(text);
        }


        /// <summary>
        /// This ExtractToDirectory overload throws when an entry's file already exists, so
        /// extracting over earlier output is logged and returns false.
        /// </summary>
        public static bool UnZipToDirectory(string zipPath, string extractPath)
        {
            try
            {
                ZipFile.ExtractToDirectory(zipPath, extractPath);
                return Directory.Exists(extractPath);
            }
            catch (Exception e)
            {
                Log.L.error("ZipFile", "UnZipToDirectory {0} -> {1} err:{2}", zipPath, extractPath, e);
            }

            return false;
        }
        /// <summary>
        /// Extracts, then flattens an archive whose content sits in a folder named after the zip:
        /// pkg.zip holding pkg/a.txt and pkg/lib/ extracted to C:\out ends as C:\out\a.txt and
        /// C:\out\lib, with C:\out\pkg deleted. An archive without that folder is still extracted
        /// but returns false.
        /// </summary>
        public static bool UnZipToCurrentPath(string zipPath,string extractPath)
        {
            try
            {
                ZipFile.ExtractToDirectory(zipPath, extractPath);
                var dirPath = Path.Combine(extractPath, Path.GetFileNameWithoutExtension(zipPath));
                if (Directory.Exists(dirPath)){
                    DirectoryInfo directoryInfo = new DirectoryInfo(dirPath);
                    // Only direct children move, subfolders whole; a name already in extractPath
                    // makes the move throw, which is logged and returns false with some items
                    // moved.
                    foreach(FileInfo fileInfo in directoryInfo.EnumerateFiles()){
                        File.Move(fileInfo.FullName, Path.Combine(extractPath, fileInfo.Name));
                    }
                    foreach (DirectoryInfo subDirInfo in directoryInfo.EnumerateDirectories()){
                        Directory.Move(subDirInfo.FullName, Path.Combine(extractPath, subDirInfo.Name));
                    }
                    Directory.Delete(dirPath, true);
                    
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.L.error("ZipFile", "UnZipToCurrentPath {0} -> {1} err:{2}", zipPath, extractPath, e);
            }

            return false;
        }

        /// <summary>
        /// The path must be an absolute URI such as a pack URI, or the Uri constructor throws;
        /// nothing is caught here.
        /// </summary>
        public static string ReadStringFromResource(string path)
        {
            string DefaultString = "";
            Uri uri = new Uri(path);
            var streamInfo = Application.GetResourceStream(uri);
            using StreamReader sr = new StreamReader(streamInfo.Stream);
            DefaultString = sr.ReadToEnd();
            return DefaultString;
        }

        /// <summary>
        /// Content is decoded as text and rewritten as UTF-8, replacing any existing target; the
        /// target's folder is created first when missing.
        /// </summary>
        public static void CopyFileFromResource(string sourceFilePath, string targetFilePath)
        {
            Uri uri = new Uri(sourceFilePath);
            var streamInfo = Application.GetResourceStream(uri);
            using StreamReader sr = new StreamReader(streamInfo.Stream);
            string str = sr.ReadToEnd();
            if (!Directory.Exists(Path.GetDirectoryName(targetFilePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(targetFilePath));
            }
            using StreamWriter sw = new StreamWriter(targetFilePath, false);
            sw.Write(str);
        }

        /// <summary>
        /// Failures are only logged, so CompressFile continues even if old staged files remain.
        /// </summary>
        private static void RefreshDir(string dstDir)
        {
            try
            {
                if (Directory.Exists(dstDir))
                {
                    Directory.Delete(dstDir, true);
                }
                Directory.CreateDirectory(dstDir);
            }
            catch (Exception e)
            {
                Log.L.error($"RefreshDir 文件操作失败. " + e.ToString());
            }
        }

        /// <summary>
        /// Copies flat by file name with overwrite, so two sources with the same name leave only
        /// the later one; a failing file is logged and skipped.
        /// </summary>
        private static void CopyFiles(string dstDir, string[] files)
        {
            foreach(string file in files)
            {
                try
                {
                    File.Copy(file, Path.Combine(dstDir, Path.GetFileName(file)), true);
                }
                catch (Exception e)
                {
                    Log.L.error($"CopyFile 失败. File=" + file + " Ex=" + e.ToString());
                }
            }
        }


        /// <summary>
        /// For "logs.zip" files are staged in %TEMP%\dy\logs and zipped to %TEMP%\logs.zip, which
        /// is returned. An existing archive is deleted first because CreateFromDirectory throws on
        /// an existing destination; "" is returned when that delete or the zipping fails.
        /// </summary>
        public static string CompressFile(string zipFileName, string[] files)
        {
            string dstDir = Path.Combine(Path.GetTempPath(), "dy", Path.GetFileNameWithoutExtension(zipFileName));
            RefreshDir(dstDir);
            CopyFiles(dstDir, files);

            var zipFile = Path.Combine(Path.GetTempPath(), zipFileName);
            if (File.Exists(zipFile))
            {
                try
                {
                    File.Delete(zipFile);
                }
                catch (Exception e)
                {
                    Log.L.error($"删除日志压缩文件失败. " + e.ToString());
                    return "";
                }
            }

            try
            {
                ZipFile.CreateFromDirectory(dstDir, zipFile);
            }
            catch (Exception e)
            {
                Log.L.error($"Do zip file CreateFromDirectory failed. Ex={e}");
                return "";
            }

            return zipFile;
        }

        /// <summary>
        /// Recreates source's folder tree under target and moves each file; a file whose name
        /// exists in target is copied over it instead, leaving the source copy. Source folders
        /// stay, and exceptions propagate.
        /// </summary>
        public static void MoveFilesRecursively(DirectoryInfo source, DirectoryInfo target)
        {
            foreach (DirectoryInfo dir in source.GetDirectories())
                MoveFilesRecursively(dir, target.CreateSubdirectory(dir.Name));
            foreach (FileInfo file in source.GetFiles())
            {
                var targetFile = Path.Combine(target.FullName, file.Name);
                if (File.Exists(targetFile))
                {
                    file.CopyTo(targetFile, true);
                }
                else
                {
                    file.MoveTo(targetFile);
                }
            }
        }

        /// <summary>
        /// Skips readOffset bytes by reading them, which works on streams that can't seek, then
        /// appends the rest to outStream at its current position in 512-byte chunks. If the stream
        /// ends inside the offset nothing is written; zero or negative offsets skip nothing.
        /// </summary>
        public static void ReadFullStream(Stream inStream, int readOffset, MemoryStream outStream)
        {
            { // skip offset
                int n = 0;
                if (readOffset > 0)
                {
                    byte[] temp = new byte[readOffset];
                    do
                    {
                        int read = inStream.Read(temp, n, readOffset - n);
                        if (read == 0)
                        {
                            break;
                        }
                        n += read;
                    } while (n < readOffset);
                }
            } // skip offset

            {
                byte[] bytes = new byte[512];
                int iBytesRead;
                while ((iBytesRead = inStream.Read(bytes, 0, bytes.Length)) != 0)
                {
                    outStream.Write(bytes, 0, iBytesRead);
                }
            }
        }

        public static void CreatePath(string Path)
        {
            if (Directory.Exists(Path) == false)
            {
                Directory.CreateDirectory(Path);
            }
        }

        /// <summary>
        /// Deletes top-level files whose last write is more than days old: with days = 7, a file
        /// written 7.5 days ago goes and one written exactly 7 days ago stays.
        /// </summary>
        public static void DeleteFilesInLimiteTime(string path, int days)
        {
            try
            {
                DirectoryInfo directory = new DirectoryInfo(path);
                // Paths are collected first so the directory isn't changed while being enumerated;
                // a failed delete is logged and the rest continue, while a missing directory ends
                // the call in the outer catch.
                List<string> files = new List<string>();

                foreach (FileInfo file in directory.EnumerateFiles())
                {
                    if ((DateTime.Now - file.LastWriteTime).TotalDays > days)
                    {
                        files.Add(Path.Combine(path, file.Name));
                    }
                }

                foreach (string file in files)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception e)
                    {
                        Log.L.error($"删除文件失败：err = {e}");
                    }
                }
            }
            catch (Exception e)
            {
                Log.L.error($"删除文件失败，操作终止。err = {e}");
            }
        }

        /// <summary>
        /// Returns the root, such as "D:\", of the ready fixed drive with most free space other
        /// than the system drive, or "" when none qualifies or enumeration fails. Ties go to the
        /// first drive listed.
        /// </summary>
        public static string GetTempFileTargetDriver()
        {
            string destPath = "";
            long maxFree = 0;

            try
            {
                var driveInfos = DriveInfo.GetDrives();
                Debugger.Log(0, null, $"{driveInfos.Length}");
                foreach (DriveInfo drive in driveInfos)
                {
                    if (drive.IsReady && drive.DriveType == DriveType.Fixed
                        && drive.AvailableFreeSpace > maxFree
                        && string.Compare(Path.GetPathRoot(Environment.SystemDirectory), drive.Name, true) != 0)
                    {
                        maxFree = drive.AvailableFreeSpace;
                        destPath = drive.Name;
                    }
                }
                Debugger.Log(0, null, destPath);
            }
            catch (Exception e)
            {
                Debugger.Log(0, null, $"{e}");
            }

            return destPath;
        }

        /// <summary>
        /// Returns a new, not yet created path such as ...\TempImage\&lt;guid&gt;.png for "a.png",
        /// creating the folder if needed.
        /// </summary>
        public static string GetTempImageDir(string fileName)
        {
            string dir = Path.Combine(Path.GetTempPath(), "TempImage");
            if (Directory.Exists(dir) == false)
            {
                Directory.CreateDirectory(dir);
            }
            var ext = Path.GetExtension(fileName);
            return Path.Combine(dir, Guid.NewGuid().ToString() + ext);
        }
    }
}
