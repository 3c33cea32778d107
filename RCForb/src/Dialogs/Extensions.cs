using System.Windows.Forms;

namespace RCForb.Dialogs
{
    public static class Extensions
    {
        /// <summary>
        /// Compares each item's ToString text exactly and case-sensitively. Returns false when the
        /// list is empty.
        /// </summary>
        public static bool ItemsContainString(this ComboBox box, string item)
        {
            foreach (object item1 in box.Items)
            {
                if (item1.ToString() == item)
                    return true;
            }

            return false;
        }
    }
}
