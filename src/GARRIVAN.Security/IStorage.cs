namespace GARRIVAN.Security
{
    /// <summary>
    /// String key-value store; SiteSecurity uses it for per-user and per-site entries with prefixed
    /// keys.
    /// </summary>
    public interface IStorage
    {
        /// <summary>
        /// Adds an entry to the storeage system.
        /// </summary>
        void Add(string key, string value);

        /// <summary>
        /// Returns the value for the given key, or null if one doesn't exist.
        /// </summary>
        string GetValue(string key);

        /// <summary>
        /// Removes the value at a given key, if one exists
        /// </summary>
        bool Remove(string key);
        /// <summary>
        /// Determine if we have a key in storage
        /// </summary>
        bool ContainsKey(string key);
        
        /// <summary>
        /// Clears the storage container
        /// </summary>
        void Clear();

        /// <summary>
        /// Moves where the store keeps its data; keys written before may not be found afterward.
        /// </summary>
        void UpdateStorageFolder(string newStorageFolderPath);
    }
}
