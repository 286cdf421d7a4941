/*
 * The three kinds of virtual grid: supply, return and sprinkler.
 */
namespace FennoVex.Revit.Extentions.InsertElements.VirtualGrid
{
    public enum VirtualGridType
    {
        Supply,
        Return,
        Sprinkler
    }
}
