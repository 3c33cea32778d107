/*
 * Adds a ComboBox check that returns true as soon as any item's ToString text exactly equals the
 * given string, case included.
 */
using System.Windows.Forms;

namespace RCForb.Dialogs
{
    public static class Extensions
    {
        public static bool ItemsContainString(this ComboBox box, string item)
        {
            foreach (object listed in box.Items)
            {
                if (listed.ToString() == item)
                    return true;
            }

            return false;
        }
    }
}
