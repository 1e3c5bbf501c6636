using System.Collections.Generic;

namespace R75Viewer.Model
{
    /// <summary>
    /// The root of the tree that MainWindow binds: one node per top element of the document.
    /// </summary>
    public class R75ViewModel
    {
        public R75ViewModel(R75Document document)
        {
            Children = BaseIndholdView.Create(null, document.Indeks);
        }

        public List<BaseIndholdView> Children { get; private set; }

        public void Refresh()
        {
            foreach (BaseIndholdView child in Children)
            {
                child.Refresh();
            }
        }
    }
}
