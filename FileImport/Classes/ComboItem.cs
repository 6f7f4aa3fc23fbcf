/*
 * Pairs a display object with a value for use as a combo box item.
 */
using System;

namespace FileImport.Classes
{
    public class ComboItem
    {
        private Object _itemText;
        private Object _itemValue;

        /// <summary>
        /// constructor
        /// </summary>
        public ComboItem(Object itemText, Object itemValue)
        {
            _itemText = itemText;
            _itemValue = itemValue;
        }

        /// <summary>
        /// show the value of the combo item
        /// </summary>
        public override string ToString()
        {
            return Convert.ToString(ItemValue);
        }


        public Object ItemText
        {
            get { return _itemText; }
            set { _itemText = value; }
        }

        public object ItemValue
        {
            get { return _itemValue; }
            set { _itemValue = value; }
        }
    }
}
