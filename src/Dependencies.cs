/*
 * Holds a grid's object collection and columns and turns a create request into an event. Create
 * puts the hints into event args, raises CreateEvent so a handler can fill NewObject, and returns
 * what the handler set. By default every row is at level 0 with no parent, until a subclass
 * overrides these methods.
 */
using System;
using System.Collections.Generic;

using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding.UtahDependencies
{
    public class HmiObjectColumn
    {
    }

    public class HmiObjectViewDataCreateEventArgs : EventArgs
    {
        public CreationHints CreationHints { get; init; }
        public IHmiObject NewObject { get; set; }
    }

    public class HmiObjectViewData(IEnumerable<IHmiObject> collection, HmiObjectColumn[] columns)
    {
        public IEnumerable<IHmiObject> Collection { get; } = collection;
        public HmiObjectColumn[] Columns { get; } = columns;

        public event EventHandler<HmiObjectViewDataCreateEventArgs> CreateEvent;

        public IHmiObject Create(CreationHints hints)
        {
            HmiObjectViewDataCreateEventArgs args = new() { CreationHints = hints };
            CreateEvent?.Invoke(this, args);
            // With no subscriber, or with a handler that leaves NewObject unset, this returns
            // null.
            return args.NewObject;
        }

        public virtual int GetHierarchyLevel(object rowIdent) => 0;

        public virtual object GetParent(object rowIdent) => null;

        /// <summary>
        /// Any row identifier that is not an IHmiObject, such as an AreaDescription marker, becomes
        /// null here.
        /// </summary>
        protected IHmiObject ConvertToIHmiObject(object rowIdent) => rowIdent as IHmiObject;
    }
}
