/*
 * Lets the user reorder tabs by dragging them. A left press on a tab header remembers that page.
 * While the button stays down, each mouse move over a different header moves the remembered page
 * to that header's index and reselects it. Releasing the button clears the remembered page. The
 * public flag is raised only around the remove-and-insert, so selection handlers can tell a
 * reorder from a user's choice.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GTrace
{
    /// <summary>
    /// タブをドラッグして並べ替えられるタブコントロール
    /// </summary>
    public class TabControlEx : TabControl
    {
        /// <summary>
        /// 並べ替えでタブを付け替えている間 true。この間の選択変更は並べ替えによるもの。
        /// </summary>
        public bool tabPageDragging;
        /// <summary>
        /// Page under the last left press; null after a press with another button, a press between
        /// headers, or a release, so moves then reorder nothing.
        /// </summary>
        private TabPage draggedPage;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            draggedPage = (e.Button == MouseButtons.Left) ? pageAt(e.Location) : null;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            TabPage target = pageAt(e.Location);
            if (e.Button == MouseButtons.Left && draggedPage != null && target != null && target != draggedPage)
            {
                // Removing and reinserting the page can change the selection and fire selection
                // events, and listeners read this flag to ignore those changes.
                tabPageDragging = true;
                // Index taken before removal, so the page lands at the target's old slot: with
                // A,B,C and A dragged onto C, to=2, removal gives B,C, insertion gives B,C,A.
                int to = TabPages.IndexOf(target);
                TabPages.Remove(draggedPage);
                TabPages.Insert(to, draggedPage);
                SelectedTab = draggedPage;
                tabPageDragging = false;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            draggedPage = null;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Hit-tests the point against each header rectangle in turn and returns null when it lies
        /// on none, such as over the page body.
        /// </summary>
        private TabPage pageAt(Point p)
        {
            for (int i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(p)) return TabPages[i];
            }
            return null;
        }
    }
}
