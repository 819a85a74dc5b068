// Stand-in for the object manager that the caller hands in, keeping its objects in memory.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Stubs
{
    public class HmiObjects : IHmiObjects
    {
        private readonly List<Item> items = new();

        public IHmiObject CreateHmiObject(HmiObjectHandle parent, string name)
        {
            items.Add(new Item { Name = name ?? "Object" + items.Count, Parent = parent });
            return items.Last();
        }

        public IEnumerable<IHmiObject> GetHmiObjectCollection(IHmiObjectCollectionEventFilter filter, HmiObjectHandle parent, string sort)
            => new Collection(items, parent);

        private class Item : HmiObjectHandle, IHmiObject
        {
            public string Name { get; init; }
            public HmiObjectHandle Parent;
        }

        private class Collection(List<Item> items, HmiObjectHandle root) : IEnumerable<IHmiObject>, IHmiObjectHierarchy
        {
            private IEnumerable<IHmiObject> Below(HmiObjectHandle handle)
                => items.Where(i => i.Parent == handle).OrderBy(i => i.Name).SelectMany(i => Below(i).Prepend(i));

            public IEnumerator<IHmiObject> GetEnumerator() => Below(root).GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

            public int GetHierarchyLevel(HmiObjectHandle parent, IHmiObject obj)
                => GetParent(parent, obj) is IHmiObject up ? 1 + GetHierarchyLevel(parent, up) : 0;

            public object GetParent(HmiObjectHandle parent, IHmiObject obj)
                => ((Item)obj).Parent == parent ? null : ((Item)obj).Parent;
        }
    }
}
