/*
 * Exercises CycleViewData against the in-memory HmiObjects, with every cycle created under one
 * shared parent handle. The tests check row order, naming on create and the hierarchy answers.
 */
using System.Linq;

using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding;
using Siemens.Welrator.Hmi.Utah.Cycles;
using Stubs;
using Xunit;

namespace Tests
{
    public class CycleViewDataTests
    {
        private readonly HmiObjects manager = new();
        private readonly HmiObjectHandle parent = new();

        private CycleViewData View() => new CycleViewData(manager, parent, null);

        [Fact]
        public void RowsAreTheCyclesBelowParentByName()
        {
            manager.CreateHmiObject(parent, "B");
            manager.CreateHmiObject(parent, "A");
            CycleViewData view = View();
            // This object is created after the view, yet the test expects it as a row. That works
            // because the stub's collection re-reads its list on each enumeration and sorts by
            // name: B, A, C comes out as A, B, C.
            manager.CreateHmiObject(parent, "C");
            Assert.Equal("ABC", string.Concat(view.Collection.Select(o => o.Name)));
        }

        [Fact]
        public void CreateNamesTheRowByItsHints()
        {
            CycleViewData view = View();
            IHmiObject[] created =
            {
                view.Create(new CreationHints { UnaffectedColumns = ["Name"] }),
                view.Create(new CreationHints { UnaffectedColumns = ["Type"] }),
                view.Create(null)
            };
            // Only the first hint lists Name as unaffected, so only that row is expected to get
            // the internal placeholder name.
            Assert.Equal([true, false, false], created.Select(o => o.Name == HmiObjectConstants.InternalObjectName));
            Assert.Equal(3, view.Collection.Count());
        }

        [Fact]
        public void HierarchyGivesLevelAndParent()
        {
            CycleViewData view = View();
            IHmiObject cycle = manager.CreateHmiObject(parent, "Cycle");
            IHmiObject step = manager.CreateHmiObject((HmiObjectHandle)cycle, "Step");
            // Traced through the stub: step's parent is cycle, not the root handle, so its level
            // is 1 plus the level of cycle. The parent of cycle is the root, so cycle's level is
            // 0, which gives 1.
            Assert.Equal(1, view.GetHierarchyLevel(step));
            Assert.Same(cycle, view.GetParent(step));
            Assert.Equal(0, view.GetHierarchyLevel(cycle));
            Assert.Null(view.GetParent(cycle));
            Assert.Null(view.GetParent(AreaDescription.TopRow));
        }
    }
}
