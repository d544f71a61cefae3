using System.Linq;
using DSkin.Controls;
using DSkin.DirectUI;

namespace ZennoTor.ALRADOR
{
    /// <summary>
    /// Combo box items as a shown text with a value (kept in the item's Tag).
    /// </summary>
    public static class DSkinUIHelper
    {
        public static void DSkinComboBoxAddItem(DSkinComboBox cmb, string text, object value)
        {
            cmb.Items.Add(new DuiLabel() { Text = text, Tag = value, Height = cmb.Height });
        }

        public static void DSkinComboBoxSelectItem(DSkinComboBox cmb, int index)
        {
            cmb.SelectedIndex = index;
        }

        /// <summary>Selects the first item whose value equals the given one; none found leaves the selection.</summary>
        public static void DSkinComboBoxSelectItemByValue(DSkinComboBox cmb, object value)
        {
            var item = cmb.Items.FirstOrDefault(i => Equals(i.Tag, value));
            if (item != null) cmb.SelectedIndex = cmb.Items.IndexOf(item);
        }

        public static T DSkinComboBoxSelectItemValue<T>(DSkinComboBox cmb)
        {
            return cmb.SelectedIndex < 0 ? default(T) : (T)cmb.Items[cmb.SelectedIndex].Tag;
        }

        public static string DSkinComboBoxSelectItemText(DSkinComboBox cmb)
        {
            return cmb.SelectedIndex < 0 ? null : cmb.Items[cmb.SelectedIndex].Text;
        }
    }
}
