/*
 * Attribute that holds a list of integers in Items. The list is null until assigned through the
 * property.
 */
using System;
using System.Collections.Generic;

namespace DynamicDataHelpers 
{
    public class DeleteItemFromDropDownAttribute : Attribute
    {

        public List<int> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                _Items = value;
            }
        }
        private List<int> _Items = null;

    }
}
