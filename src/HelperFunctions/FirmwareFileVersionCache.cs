/*
 * Caches firmware versions read from files, keyed by file name, so a file is parsed again only
 * after its last write time changes. GetFirmwareVersionFromFileCache checks the shared static
 * dictionary first. On a miss or a stale entry it asks the USB library up to 20 times, 10 ms
 * apart, then stores either the version with the file's write time or a failure entry. ClearCache
 * empties the dictionary so every file is read afresh on its next lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Mcs.Usb;

namespace TalvoTro.HelperFunctions
{
    public class FirmwareFileVersionCache
    {
        public class FirmwareFileVersionCacheEntry
        {
            public uint Version { get; }

            public DateTime LastWriteTime { get; }

            public FirmwareFileVersionCacheEntry(uint version, DateTime lastWriteTime)
            {
                Version = version;
                LastWriteTime = lastWriteTime;
            }
        }

        /// <summary>
        /// Static, so all callers share one cache; a Version of uint.MaxValue records a failed
        /// read.
        /// </summary>
        private static readonly Dictionary<string, FirmwareFileVersionCacheEntry> versionDictionary = new Dictionary<string, FirmwareFileVersionCacheEntry>();

        public static void ClearCache()
        {
            versionDictionary.Clear();
        }

        public static bool GetFirmwareVersionFromFileCache(string filename, out uint version)
        {
            // A hit needs the entry, the file still existing, and an unchanged last write time.
            if (versionDictionary.TryGetValue(filename, out var value) && File.Exists(filename) && File.GetLastWriteTime(filename) == value.LastWriteTime)
            {
                if (value.Version != uint.MaxValue)
                {
                    version = value.Version;
                    return true;
                }

                version = 0u;
                return false;
            }

            bool val = false;
            version = 0u;
            // Each try sleeps 10 ms before reading, so a file that never reads costs about 200 ms
            // before false is returned.
            for (int i = 0; i < 20; i++)
            {
                Thread.Sleep(10);
                val = CMcsUsbFactoryNet.GetFirmwareVersionFromFile(filename, ref version);
                if (val)
                {
                    break;
                }
            }

            if (val)
            {
                DateTime lastWriteTime = File.GetLastWriteTime(filename);
                versionDictionary[filename] = new FirmwareFileVersionCacheEntry(version, lastWriteTime);
            }
            else
            {
                // Stores the failure with version uint.MaxValue and a zero write time instead of
                // the file's time.
                versionDictionary[filename] = new FirmwareFileVersionCacheEntry(uint.MaxValue, new DateTime(0L));
            }

            return val;
        }
    }
}
