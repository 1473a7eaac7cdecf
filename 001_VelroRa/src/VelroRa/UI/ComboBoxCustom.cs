using System;
using System.Windows.Forms;
using System.Drawing;

namespace VelroRa.UI
{
    class ComboBoxCustom : ComboBox
    {
        public ComboBoxCustom()
            : base()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.State == DrawItemState.Focus) e.DrawFocusRectangle();

            int index = e.Index;
            if (index < 0 || index >= Items.Count) return;

            object item = Items[index];
            string text = (item == null) ? "(null)" : item.ToString();

            using (SolidBrush brush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                e.Graphics.DrawString(text, e.Font, brush, e.Bounds);
            }
        } 
    }
}
