using System.Collections.Generic;

namespace RCF
{
    /// <summary>
    /// What a radio holds: its two frequencies in Hertz, and the value of each of its controls by
    /// name. dropdownItems lists the choices of each dropdown.
    /// </summary>
    public class RadioState
    {
        public string frequency = "";
        public string frequencyB = "";
        public Dictionary<string, string> button = new Dictionary<string, string>();
        public Dictionary<string, string> dropdown = new Dictionary<string, string>();
        public Dictionary<string, string[]> dropdownItems = new Dictionary<string, string[]>();
        public Dictionary<string, string> slider = new Dictionary<string, string>();
        public Dictionary<string, string> message = new Dictionary<string, string>();

        public bool HasButton(string name)
        {
            return button.ContainsKey(name);
        }

        public bool HasDropdown(string name)
        {
            return dropdown.ContainsKey(name);
        }

        public bool HasDropdownItem(string dropdownName, string item)
        {
            return dropdownItems.ContainsKey(dropdownName) && new List<string>(dropdownItems[dropdownName]).Contains(item);
        }
    }
}
