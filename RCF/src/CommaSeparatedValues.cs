using System.Collections.Generic;

namespace RCF
{
    /// <summary>
    /// Lists kept as one comma-separated text, such as column names or switch output names.
    /// </summary>
    public static class CommaSeparatedValues
    {
        /// <summary>
        /// Empty text is an empty list.
        /// </summary>
        public static string[] Split(string list)
        {
            if (string.IsNullOrEmpty(list))
                return new string[0];
            return list.Split(',');
        }

        /// <summary>
        /// Gives "" past the end of the list.
        /// </summary>
        public static string ElementAt(string list, int index)
        {
            string[] items = Split(list);
            if (index < 0 || index >= items.Length)
                return "";
            return items[index];
        }

        public static int CountDuplicateItemInList(string list, string item)
        {
            int count = 0;
            foreach (string entry in Split(list))
                if (entry == item)
                    count++;
            return count;
        }

        /// <summary>
        /// Gives every occurrence of item a number, "Ant,Ant" becoming "Ant1,Ant2", skipping
        /// numbers whose name is already in the list so that every name stays distinct.
        /// </summary>
        public static string RenameDuplicateItemInListNumerically(string list, string item)
        {
            List<string> items = new List<string>(Split(list));
            int number = 0;
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] != item)
                    continue;
                do
                    number++;
                while (items.Contains(item + number));
                items[i] = item + number;
            }
            return string.Join(",", items.ToArray());
        }
    }
}
