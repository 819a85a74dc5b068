using System;
using System.Linq;

using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding.UtahDependencies;

namespace Siemens.Welrator.Hmi.Utah.Cycles
{
    /// <summary>
    /// Data binding.
    /// </summary>
    public class CycleViewData : HmiObjectViewData
    {
        private HmiObjectHandle parent;
        private IHmiObjects manager;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CycleViewData(IHmiObjects manager, HmiObjectHandle parent, HmiObjectColumn[] columns)
            : base(
                          // Object collection with all cycles ordered by Name.
                          manager.GetHmiObjectCollection(null, parent, "Name ASC")
                          // Column descriptions.
                          , columns)
        {
            this.manager = manager;
            this.parent = parent;
            // HandleCreate runs for every row the user adds; it needs the manager and parent
            // stored just above.
            CreateEvent += HandleCreate;
        }

        #region Hierarchy

        /// <summary>
        /// Returns the hierarchy level for a given view model object.
        /// </summary>
        /// <param name="rowIdent"></param>
        public override int GetHierarchyLevel(object rowIdent)
        {
            // When the collection does not implement IHmiObjectHierarchy, every row falls back to
            // the base level, so the grid shows a flat list.
            IHmiObjectHierarchy hierarchy = Collection as IHmiObjectHierarchy;
            return hierarchy != null ?
                hierarchy.GetHierarchyLevel(parent, ConvertToIHmiObject(rowIdent))
                : base.GetHierarchyLevel(rowIdent);
        }

        /// <summary>
        /// Returns the parent view model object for a given view model object.
        /// </summary>
        /// <param name="rowIdent"></param>
        public override object GetParent(object rowIdent)
        {
            // The top, bottom and default row markers are not real objects, so they go straight to
            // the base class instead of being converted and handed to the hierarchy.
            if (rowIdent == AreaDescription.TopRow || rowIdent == AreaDescription.BottomRow
                || rowIdent == AreaDescription.DefaultRow)
            {
                // Don't forward these identifiers.
            }
            else
            {
                IHmiObjectHierarchy hierarchy = Collection as IHmiObjectHierarchy;
                if (hierarchy != null)
                    return hierarchy.GetParent(parent, ConvertToIHmiObject(rowIdent));
            }
            return base.GetParent(rowIdent);
        }

        #endregion

        #region Create

        private void HandleCreate(object sender, HmiObjectViewDataCreateEventArgs args)
        {
            // Without a manager no object is created and args.NewObject keeps whatever value it
            // already had.
            if (manager != null)
            {
                String inName = null;
                if (args.CreationHints != null && args.CreationHints.UnaffectedColumns != null
                    && args.CreationHints.UnaffectedColumns.Contains("Name"))
                {
                    // add new element and move it into edit mode
                    inName = HmiObjectConstants.InternalObjectName;
                }
                // A null name is passed when the name column was supplied, so the manager picks
                // the name; the placeholder is passed only when the user left that column
                // untouched.
                args.NewObject = manager.CreateHmiObject(parent, inName);
            }
        }

        #endregion
    }
}
