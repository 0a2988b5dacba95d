// Stand-in for the published GroupedComboBox control, which no registry here serves: a ComboBox
// bound through DataSource, DisplayMember and ValueMember that keeps the data source's order and,
// in its drop-down, draws each group's name (read through GroupMember) as a header above the
// first item of that group.
using System.Drawing;
using System.Windows.Forms;

public class GroupedComboBox : ComboBox
{
    public GroupedComboBox()
    {
        DrawMode = DrawMode.OwnerDrawVariable;
    }

    public string GroupMember { get; set; }

    private string GroupOf(int index)
    {
        return index < 0 || index >= Items.Count || string.IsNullOrEmpty(GroupMember)
            ? null
            : System.Convert.ToString(FilterItemOnProperty(Items[index], GroupMember));
    }

    private bool StartsGroup(int index)
    {
        return GroupOf(index) != null && (index == 0 || GroupOf(index) != GroupOf(index - 1));
    }

    protected override void OnMeasureItem(MeasureItemEventArgs e)
    {
        base.OnMeasureItem(e);
        e.ItemHeight = StartsGroup(e.Index) ? 2 * Font.Height : Font.Height;
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        if (e.Index < 0)
            return;
        var itemBounds = e.Bounds;
        var edit = (e.State & DrawItemState.ComboBoxEdit) != 0;
        if (!edit && StartsGroup(e.Index))
        {
            var header = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height / 2);
            e.Graphics.FillRectangle(SystemBrushes.Window, header);
            using (var bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, GroupOf(e.Index), bold, header, SystemColors.WindowText, TextFormatFlags.Left);
            itemBounds = new Rectangle(e.Bounds.X, header.Bottom, e.Bounds.Width, e.Bounds.Bottom - header.Bottom);
        }
        var selected = (e.State & DrawItemState.Selected) != 0;
        e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Window, itemBounds);
        var textBounds = edit ? itemBounds : new Rectangle(itemBounds.X + 10, itemBounds.Y, itemBounds.Width - 10, itemBounds.Height);
        TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, textBounds,
            selected ? SystemColors.HighlightText : SystemColors.WindowText, TextFormatFlags.Left);
    }
}
