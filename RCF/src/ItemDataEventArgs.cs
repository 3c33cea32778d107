using System;

namespace RCF
{
    public delegate void ItemDataEventHandler(object sender, ItemDataEventArgs e);

    /// <summary>
    /// A radio control that changed (Item) and its new value (Data).
    /// </summary>
    public class ItemDataEventArgs : EventArgs
    {
        public string Item;
        public string Data;

        public ItemDataEventArgs(string item, string data)
        {
            Item = item;
            Data = data;
        }
    }
}
