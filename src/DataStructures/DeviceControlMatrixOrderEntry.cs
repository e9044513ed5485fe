/*
 * Stores a tab path and a group path as string lists, where the last element is the leaf name and
 * the earlier ones form the hierarchy, and adds a dictionary that collects several values under
 * one key. SetTabName and SetGroupName replace a whole path, and the derived properties recompute
 * from the lists on every read. Group output is blanked whenever GroupIdentifier equals ClassName.
 */
namespace TalvoTro.DataStructures
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    class DeviceControlMatrixOrderEntry
    {
        private List<string> _TabName = new List<string>();

        public string TabName { get
            {
                if(_TabName.Count <= 0)
                {
                    return "";
                }
                return _TabName[_TabName.Count - 1];
            }
        }

        /// <summary>
        /// For names A, B, C this yields "/A/B/"; for a single name or none it yields "/".
        /// </summary>
        public string TabHierarchy
        {
            get
            {
                string hierarchy = "/";

                for (int i = 0; i < _TabName.Count - 1; i++)
                {
                    hierarchy += _TabName[i] + "/";
                }

                return hierarchy;
            }
        }

        public void SetTabName(string[] names)
        {
            _TabName.Clear();
            _TabName.AddRange(names);            
        }

        /// <summary>
        /// An empty path gives -1 and a single name gives 0.
        /// </summary>
        public int Depth
        {
            get
            {
                return _TabName.Count - 1;
            }
        }

        /// <summary>
        /// Compares all but the last element of the shorter path: a = A,B,C and b = A,B,D give
        /// count 2, both prefixes match, so the result is 2. Any mismatch gives 0, and if either
        /// path is empty count is -1, the loop is skipped and -1 is returned.
        /// </summary>
        public static int Same(DeviceControlMatrixOrderEntry a, DeviceControlMatrixOrderEntry b)
        {
            int count = Math.Min(a._TabName.Count, b._TabName.Count) - 1;

            bool same = true;
            for (int i = 0; i < count; i++)
            {
                if (a._TabName[i] != b._TabName[i])
                {
                    same = false;
                }
            }

            return same ? count : 0;
        }

        public string ClassName { get; set; }

        private List<string> _GroupName = new List<string>();

        /// <summary>
        /// The empty result also applies when GroupIdentifier and ClassName are both null.
        /// </summary>
        public string GroupName
        {
            get
            {
                if (_GroupName.Count <= 0 || GroupIdentifier == ClassName)
                {
                    return "";
                }
                return _GroupName[_GroupName.Count - 1];
            }
        }

        /// <summary>
        /// Built like TabHierarchy, but returns an empty string rather than "/" when
        /// GroupIdentifier equals ClassName.
        /// </summary>
        public string GroupHierarchy
        {
            get
            {
                if(GroupIdentifier != ClassName)
                {
                    string hierarchy = "/";

                    for (int i = 0; i < _GroupName.Count - 1; i++)
                    {
                        hierarchy += _GroupName[i] + "/";
                    }

                    return hierarchy;
                }
                else
                {
                    return "";
                }              
            }
        }

        public void SetGroupName(string[] names)
        {
            _GroupName.Clear();
            _GroupName.AddRange(names);
        }

        public string GroupIdentifier { get; set; }
    }

    /// <summary>
    /// Helper Multi-Map Class.
    /// </summary>
    public class MultiMap<TKey, TValue>
        : Dictionary<TKey, List<TValue>>
    {
        /// <summary>
        /// For a new key, the base Add inserts an empty list and the call then repeats, this time
        /// taking the append branch.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            List<TValue> values;
            if (this.TryGetValue(key, out values))
            {
                values.Add(value);
            }
            else
            {
                base.Add(key, new List<TValue>());
                this.Add(key, value);
            }
        }
    }
}
