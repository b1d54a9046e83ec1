/*
 * Maps remote image URIs to local cache file paths in an LRUCache sized by MaxFileCached, deleting
 * a file from disk when the cache raises CachedItemRemovingEvent for its entry. Keys are the URI's
 * path plus query, so the same path on another host or scheme shares one entry. Save and Restore
 * keep the mapping in a JSON file.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace CoreUtils.Utils
{
    public class ImageFileCache
    {
        public int MaxFileCached { get; private set; }

        LRUCache<string,string> _CacheList;

        public ImageFileCache(int maxFileCached)
        {
            MaxFileCached = maxFileCached;
            _CacheList = new LRUCache<string, string>(MaxFileCached);
            _CacheList.CachedItemRemovingEvent += OnCachedItemRemoving;
        }

        /// <summary>
        /// An unparsable uri is used raw as the key; a missing key gives null.
        /// </summary>
        public string GetCacheFile(string uri)
        {
            string temp = uri;
            try
            {
                Uri u = new Uri(uri);
                temp = u.AbsolutePath + u.Query;
            }
            catch (Exception e)
            {
                Log.L.info($"GetFileLocalPath err:{e}");
            }
            Node<string, string> pNode = _CacheList.GetItem(temp);
            if (pNode == null)
            {
                return null;
            }

            return pNode.Data;
        }

        // localFilePath is cache file name
        public bool InserteFile(string uri, string localFilePath)
        {
            // An unparsable uri is logged and not inserted, yet true is returned in every case.
            try
            {
                Uri u = new Uri(uri);
                string temp = u.AbsolutePath + u.Query;
                _CacheList.Insert(temp, localFilePath);
            }
            catch(Exception e)
            {
                Log.L.info($"InserteFile err:{e}");
            }
            return true;
        }

        public int Count()
        {
            return _CacheList.Size();
        }


        /// <summary>
        /// Returns false for an empty path or when serializing or writing fails; an existing file
        /// is replaced.
        /// </summary>
        public bool Save(string filePathName)
        {
            if(string.IsNullOrEmpty(filePathName))
            {
                return false;
            }
            try
            {
                string json = _CacheList.CacheFeedJson();
                System.IO.File.WriteAllText(filePathName, json);
                return true;
            }
            catch(Exception ex)
            {
                Log.L.error("ImageFileCache", $"Error in Save. FilePathName={filePathName} Ex={ex}");
            }

            return false;
        }

        bool IsFileExist(string filePathName)
        {
            return File.Exists(filePathName);
        }
        /// <summary>
        /// File.Exists is passed to RestoreFromJson as a callback for restored paths; a missing or
        /// unreadable file is only logged.
        /// </summary>
        public void Restore(string filePathName)
        {
            if (string.IsNullOrEmpty(filePathName))
            {
                return;
            }
            try
            {
                var json = System.IO.File.ReadAllText(filePathName);
                _CacheList.RestoreFromJson(json,IsFileExist);
            }
            catch (Exception e)
            {
                Log.L.error($"ImageFileCache.Restore failed. FilePathName={filePathName} Ex={e.ToString()}");
            }
        }



        // if files cached over max this func call
        public void OnCachedItemRemoving(object sender, CachedItemRemovingEventArgs<string, string> args)
        {
            // delete cache file
            if (!string.IsNullOrEmpty(args.Data))
            {
                try
                {
                    // File.Delete doesn't throw for a file that is already gone, so only failures
                    // such as a locked file are logged.
                    File.Delete(args.Data);
                }
                catch(Exception e)
                {
                    Log.L.error($"ImageFileCache: delete cached file failed. path={args.Data} ex={e.ToString()}");
                }
            }
        }
    }


}
