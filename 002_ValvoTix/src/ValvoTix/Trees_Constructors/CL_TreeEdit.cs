/*
 * Tree list for a constructor hierarchy whose minimum width can be set on its own; the designer's
 * init calls do nothing.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraTreeList;

namespace ValvoTix
{
    // Редактор дерева иерархии конструктора
    public class CL_TreeEdit : TreeList, ISupportInitialize
    {
        // минимальная ширина редактора
        public int MinWidth
        {
            get { return MinimumSize.Width; }
            // The current minimum height is kept.
            set { MinimumSize = new Size(value, MinimumSize.Height); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
