/*
 * Merges a freshly fetched batch of directory entries into an existing list. Any entry whose
 * private `_id` field equals that of an update is replaced, and all updates are appended at the
 * end. The single shared instance is created lazily under a lock. The generic overload converts
 * both lists to the base `Directory` type, runs the reflection-based merge, and casts the result
 * back.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GALBERIX.DrugBenefit.Entities
{
    public class DirectoryMerger
    {
        private static object _locker = new object();

        private static DirectoryMerger _instance;
        public static DirectoryMerger Instance
        {
            get
            {
                // Taking the lock before the null check means only one instance is created, even
                // when the first calls come from several threads at once.
                lock (_locker)
                {
                    if (_instance == null)
                    {
                        _instance = new DirectoryMerger();
                    }
                }
                return _instance;
            }
        }

        private DirectoryMerger()
        {
        }

        /// <summary>
        /// Reads `_id` through reflection on `directoryType`, so that field must be declared on
        /// that type. Only the first matching entry is removed for each update. For example,
        /// directory [A1, B2] and update [B2', C3] become [A1], then [A1, B2', C3]. The `directory`
        /// list is changed in place and returned. An empty directory skips the lookups and simply
        /// receives every update.
        /// </summary>
        public List<Directory> Merge(Type directoryType, List<Directory> directory, List<Directory> update)
        {
            if (directory.Count > 0)
            {
                for (int i = 0; i < update.Count; i++)
                {
                    var updateId = directoryType.GetField("_id", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).GetValue(update[i]);
                    directory.Remove(directory.Find(d =>
                    {
                        var id = directoryType.GetField("_id", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).GetValue(d);
                        if (updateId.Equals(id))
                        {
                            return true;
                        }
                        return false;
                    }
                    ));
                }
            }
            directory.AddRange(update);
            return directory;
        }

        public List<TDirectoryType> Merge<TDirectoryType>(List<TDirectoryType> directory, List<TDirectoryType> update) where TDirectoryType : Directory
        {
            // `ConvertAll` builds new lists, so the in-place changes of the non-generic `Merge`
            // affect these copies and not the caller's lists.
            var _directory = directory.ConvertAll(current => (Directory)current);
            var _update = update.ConvertAll(current => (Directory)current);
            var merged = Merge(typeof(TDirectoryType), _directory, _update);
            var result = merged.ConvertAll(d => (TDirectoryType) d);
            return result;
        }
    }
}
