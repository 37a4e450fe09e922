/*
 * Stand-in for the service bus's per-request object store.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Framework.ServiceBus
{
    public interface IRepository
    {
        bool TryGetSingularContent<T>(out T content) where T : BusinessObject;

        T GetSingularContent<T>() where T : BusinessObject;

        BusinessObject GetSingularContent(Type type);

        bool TryGetContent(Type type, out IEnumerable<BusinessObject> content);

        void Store(BusinessObject item);

        void Remove(BusinessObject item);
    }

    public sealed class Repository : IRepository
    {
        private readonly List<BusinessObject> items = new List<BusinessObject>();

        public bool TryGetSingularContent<T>(out T content) where T : BusinessObject
        {
            List<BusinessObject> found = Find(typeof(T));
            content = found.Count == 1 ? (T)found[0] : null;
            return content != null;
        }

        public T GetSingularContent<T>() where T : BusinessObject => (T)GetSingularContent(typeof(T));

        public BusinessObject GetSingularContent(Type type)
        {
            List<BusinessObject> found = Find(type);
            if (found.Count != 1)
                throw new InvalidOperationException(string.Format("The repository holds {0} objects of type {1}, not one.", found.Count, type.Name));
            return found[0];
        }

        public bool TryGetContent(Type type, out IEnumerable<BusinessObject> content)
        {
            content = Find(type);
            return content.Any();
        }

        public void Store(BusinessObject item)
        {
            if (!items.Contains(item))
                items.Add(item);
        }

        public void Remove(BusinessObject item) => items.Remove(item);

        private List<BusinessObject> Find(Type type) => items.Where(type.IsInstanceOfType).ToList();
    }
}
