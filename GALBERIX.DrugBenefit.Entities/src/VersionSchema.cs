/*
 * Serializable map from directory name to version number, where -1 marks a directory with no known
 * version.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;




namespace GALBERIX.DrugBenefit.Entities
{
    [DataContract]
    internal class VersionSchema
    {
        [DataMember]
        private Dictionary<string, int> _directoriesVersions;


        public int GetDirectoryVersion(string directoryName)
        {
            // The dictionary has no initializer and DataContract deserialization runs no
            // constructor, so it is created on first use.
            if (_directoriesVersions == null)
                _directoriesVersions = new Dictionary<string, int>();

            if (_directoriesVersions.ContainsKey(directoryName))
            {
                int res = 0;
                // The scan returns the value stored under directoryName, which ContainsKey has
                // just confirmed exists.
                foreach (KeyValuePair<string, int> pair in _directoriesVersions)
                {
                    if (pair.Key == directoryName)
                    {
                        res = pair.Value;
                        break;
                    }
                }
                return res;
            }
            else
            {
                // An unknown name is recorded with -1, so later calls for the same name also get
                // -1 until SetDirectoryVersion replaces it.
                _directoriesVersions.Add(directoryName, -1);
                return -1;
            }
        }

        public void SetDirectoryVersion(string directoryName, int version)
        {
            if (_directoriesVersions == null)
                _directoriesVersions = new Dictionary<string, int>();
            // Removing then adding overwrites an existing entry, so each name holds one version;
            // setting "x" to 5 and then 7 leaves 7.
            if (_directoriesVersions.ContainsKey(directoryName))
                _directoriesVersions.Remove(directoryName);
            _directoriesVersions.Add(directoryName, version);
        }

        

       

    }
}
