/*
 * Lets a DataGridView show a MetroCheckBox in each cell of a column: the column's template is a
 * CheckboxCell, and each cell's Value is itself a MetroCheckBox control rather than a bool.
 * Painting renders that control into an off-screen bitmap filled with the theme's form color and
 * copies it into the cell, and a click flips the control's CheckState. Nothing here creates the
 * checkboxes, so every cell of the column must hold a MetroCheckBox in its Value before it is
 * painted or clicked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MetroFramework.Controls;
using MetroFramework.Drawing;
using EvmeFen;

namespace EvmeFen
{
    /// <summary>
    /// Defines the DataGridView column used to present a the checkbox column of the DataGridView
    /// </summary>
    public class CCheckboxColumn : DataGridViewColumn
    {
        /// <summary>
        /// The grid clones this template for each new row, so every row of the column starts with a
        /// CheckboxCell.
        /// </summary>
        public CCheckboxColumn() : base(new CheckboxCell())
        {
        }
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // A non-null value is accepted only when its type is CheckboxCell or a type
            // CheckboxCell can be assigned to; null goes to the base unchecked.
            set
            {
                // Ensure that the cell used for the template is a CheckboxCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(CheckboxCell)))
                {
                    throw new InvalidCastException(Strings.OnlyCheckboxCellAllowed);
                }
                base.CellTemplate = value;
            }
        }
    }
    /// <summary>
    /// Defines the DataGridView cell used to present a MetroCheckbox in tables
    /// </summary>
    public class CheckboxCell : DataGridViewCell
    {
        public override Type ValueType
        {
            // Paint and OnClick cast the value straight to MetroCheckBox, so any other value type
            // throws InvalidCastException, and a null value fails at its first member access.
            get { return typeof(MetroFramework.Controls.MetroCheckBox); }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            MetroFramework.Controls.MetroCheckBox checkBox = (MetroFramework.Controls.MetroCheckBox)value;
            // The theme is set on every paint, so the checkbox follows the current setting.
            checkBox.Theme = Properties.Settings.Default.MetroTheme;
            // fix bg
            var img = new Bitmap(cellBounds.Width, cellBounds.Height);
            // The bitmap is cell-sized and pre-filled with the form back color, so the part of the
            // cell the checkbox does not cover shows that color.
            using (System.Drawing.Graphics g = Graphics.FromImage(img))
            {
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(MetroFramework.Drawing.MetroPaint.BackColor.Form(Properties.Settings.Default.MetroTheme));
                g.FillRectangle(brush, 0, 0, img.Width, img.Height);
                brush.Dispose();
            }
            // fix offset
            checkBox.DrawToBitmap(img, new Rectangle(9, 0, checkBox.Width, checkBox.Height));
            // The checkbox sits 9 pixels in from the left; anything past the cell's width or
            // height is cut off because the bitmap is exactly cell-sized.
            graphics.DrawImage(img, cellBounds.Location);
            img.Dispose();
            // Only the border is drawn by the base class, after the image, so it lies on top.
            base.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
        }

        // Update the checkbox when the cell is clicked.
        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            MetroFramework.Controls.MetroCheckBox check = (MetroFramework.Controls.MetroCheckBox)DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // Unchecked becomes Checked; Checked and Indeterminate both become Unchecked.
            if (check.CheckState == CheckState.Unchecked)
            {
                check.CheckState = CheckState.Checked;
            }
            else
            {
                check.CheckState = CheckState.Unchecked;
            }
            // Refreshes the checkbox control itself so it shows the new state.
            check.Refresh();
        }
        
    }
}
