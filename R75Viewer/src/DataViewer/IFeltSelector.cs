using System.Windows;

namespace R75Viewer.DataViewer
{
    public delegate void SelectItemHandler(string felt);

    /// <summary>
    /// A section of the field dialog: the mapping's suggestions or one screen's fields.
    /// </summary>
    public interface IFeltSelector
    {
        void HideItems();

        void FocusButton();

        /// <summary>
        /// Selects the field and returns its bounds on screen, Rect.Empty when it is not here.
        /// </summary>
        Rect SelectFelt(string feltID);
    }
}
