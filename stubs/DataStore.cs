// Stand-in for the host's data store: one store for each type, kept in memory for the life of the process.
using System;
using System.Collections.Generic;
using System.Linq;

namespace EPiServer.Data
{
    public class Identity
    {
    }
}

namespace EPiServer.Data.Dynamic
{
    public class EPiServerDataStoreAttribute : Attribute
    {
        public bool AutomaticallyCreateStore { get; set; }
        public bool AutomaticallyRemapStore { get; set; }
    }

    public class DynamicDataStoreFactory
    {
        private readonly Dictionary<Type, DynamicDataStore> stores = new Dictionary<Type, DynamicDataStore>();

        public static DynamicDataStoreFactory Instance { get; } = new DynamicDataStoreFactory();

        public DynamicDataStore GetStore(Type type)
        {
            if (!stores.TryGetValue(type, out var store))
            {
                store = stores[type] = new DynamicDataStore();
            }
            return store;
        }
    }

    public class DynamicDataStore
    {
        private readonly List<object> items = new List<object>();

        /// <summary>
        /// Save here returns nothing and skips an object already in the list, while the host's
        /// DynamicDataStore.Save returns the Identity of the stored object.
        /// </summary>
        public void Save(object value)
        {
            if (!items.Contains(value))
            {
                items.Add(value);
            }
        }

        public IEnumerable<T> LoadAll<T>()
        {
            return items.OfType<T>().ToList();
        }
    }
}
