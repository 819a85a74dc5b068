/*
 * Row-area markers are bare objects that carry no data, so they can only be told apart by
 * reference. CreationHints carries column names for row creation.
 */
namespace Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding
{
    public static class AreaDescription
    {
        public static readonly object TopRow = new();
        public static readonly object BottomRow = new();
        public static readonly object DefaultRow = new();
    }

    public class CreationHints
    {
        public string[] UnaffectedColumns;
    }
}
