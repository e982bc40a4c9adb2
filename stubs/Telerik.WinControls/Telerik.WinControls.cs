// Stand-in for Telerik's RadControls for WinForms: each type the program uses, built on the
// nearest plain Windows Forms control, with only the members the program calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Telerik.WinControls
{
    public class RadForm : Form
    {
    }
}

namespace Telerik.WinControls.Themes
{
    public class TelerikTheme : Component
    {
    }

    public class VistaTheme : Component
    {
    }
}

namespace Telerik.WinControls.Design
{
    public class ToolStripAddNewMenuItem : ToolStripMenuItem
    {
    }
}

namespace Telerik.WinControls.UI
{
    public class RadButton : Button
    {
    }

    public class RadTextBox : TextBox
    {
    }

    public class RadPanel : Panel
    {
    }

    public class RadStatusStrip : StatusStrip
    {
    }

    public class RadMenu : MenuStrip
    {
    }

    public class RadMenuItem : ToolStripMenuItem
    {
    }

    public class RadComboBox : ComboBox
    {
        public RadComboBox()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }
    }

    public class RadComboBoxItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return this.Text;
        }
    }

    public class TabEventArgs : EventArgs
    {
    }

    public delegate void TabEventHandler(object sender, TabEventArgs args);

    public class RadTabStrip : TabControl
    {
        public event TabEventHandler TabSelected;

        protected override void OnSelected(TabControlEventArgs e)
        {
            base.OnSelected(e);
            if (this.TabSelected != null)
            {
                this.TabSelected(this, new TabEventArgs());
            }
        }
    }

    public class TabItem : TabPage
    {
        public bool IsSelected
        {
            get { return this.Parent is TabControl && ((TabControl)this.Parent).SelectedTab == this; }
        }
    }

    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(int rowIndex)
        {
            this.RowIndex = rowIndex;
        }

        public int RowIndex { get; private set; }
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class GridViewRowInfo
    {
        private readonly DataGridViewRow row;

        public GridViewRowInfo(DataGridViewRow row)
        {
            this.row = row;
        }

        public DataGridViewCellCollection Cells
        {
            get { return this.row.Cells; }
        }
    }

    public class GridViewRowCollection : IEnumerable
    {
        private readonly DataGridViewRowCollection rows;

        public GridViewRowCollection(DataGridViewRowCollection rows)
        {
            this.rows = rows;
        }

        public int Count
        {
            get { return this.rows.Count; }
        }

        public GridViewRowInfo this[int index]
        {
            get { return new GridViewRowInfo(this.rows[index]); }
        }

        public IEnumerator GetEnumerator()
        {
            foreach (DataGridViewRow row in this.rows)
            {
                yield return new GridViewRowInfo(row);
            }
        }
    }

    // The select flag column: a check box drawn from the "True" or "False" text it is bound to.
    public class GridViewCheckBoxColumn : DataGridViewColumn
    {
        public GridViewCheckBoxColumn()
            : base(new GridViewCheckBoxCell())
        {
        }
    }

    public class GridViewCheckBoxCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, "", errorText, cellStyle, advancedBorderStyle, paintParts);
            CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + (cellBounds.Width - 13) / 2, cellBounds.Y + (cellBounds.Height - 13) / 2),
                "True".Equals(value) ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }
    }

    // The grid: the select flag column is toggled by the program's CellClick handlers alone.
    public class RadGridView : DataGridView
    {
        public RadGridView()
        {
            this.AllowUserToAddRows = false;
            this.ReadOnly = true;
        }

        public new event GridViewCellEventHandler CellClick;

        public new GridViewRowCollection Rows
        {
            get { return new GridViewRowCollection(base.Rows); }
        }

        public DataGridView MasterGridViewTemplate
        {
            get { return this; }
        }

        public RadGridView GridNavigator
        {
            get { return this; }
        }

        public void SelectFirstRow()
        {
            if (base.Rows.Count > 0)
            {
                this.ClearSelection();
                base.Rows[0].Selected = true;
            }
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (this.CellClick != null)
            {
                this.CellClick(this, new GridViewCellEventArgs(e.RowIndex));
            }
        }
    }
}
