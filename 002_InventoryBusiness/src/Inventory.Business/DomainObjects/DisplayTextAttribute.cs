/*
 * Custom attribute carrying one text string, supplied through its constructor and still
 * replaceable afterward through the public Text setter.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class DisplayTextAttribute : Attribute
    {
        private string _text;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        public DisplayTextAttribute(string text)
        {
            Text = text;
        }
    }
}
