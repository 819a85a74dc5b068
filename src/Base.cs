/*
 * Defines the contracts for named objects and the manager that creates and lists them: objects are
 * created under a parent handle, and collections are fetched for a parent with a filter and sort
 * string. The hierarchy interface gives an object's level and parent relative to such a handle.
 */
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    public class HmiObjectHandle
    {
    }

    public interface IHmiObject
    {
        string Name { get; }
    }

    public interface IHmiObjectCollectionEventFilter
    {
    }

    public interface IHmiObjectHierarchy
    {
        int GetHierarchyLevel(HmiObjectHandle parent, IHmiObject obj);
        object GetParent(HmiObjectHandle parent, IHmiObject obj);
    }

    public interface IHmiObjects
    {
        IEnumerable<IHmiObject> GetHmiObjectCollection(IHmiObjectCollectionEventFilter filter, HmiObjectHandle parent, string sort);
        IHmiObject CreateHmiObject(HmiObjectHandle parent, string name);
    }

    public static class HmiObjectConstants
    {
        /// <summary>
        /// The tests expect a row created with the Name column among its unaffected columns to
        /// carry this name.
        /// </summary>
        public const string InternalObjectName = "<new>";
    }
}
