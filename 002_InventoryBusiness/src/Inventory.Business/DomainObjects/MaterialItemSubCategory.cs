/*
 * Declares six public properties with no backing fields: Name and Code as strings, an integer ID,
 * a list of MaterialItem values, and two properties, Category and MaterialItemCategory, that share
 * the MaterialItemCategory type.
 */
using System;
using System.Collections.Generic;

namespace Inventory.Business.DomainObjects
{
    public class MaterialItemSubCategory
    {
        public string Name
        {
            get
            {
                throw new System.NotImplementedException();
            }
            set
            {
            }
        }

        public string Code
        {
            get
            {
                throw new System.NotImplementedException();
            }
            set
            {
            }
        }

        /// <summary>
        /// Nothing in the class links this property to MaterialItemCategory below; they are
        /// independent members of the same type.
        /// </summary>
        public MaterialItemCategory Category
        {
            get
            {
                throw new System.NotImplementedException();
            }
            set
            {
            }
        }

        public List<MaterialItem> Items
        {
            get
            {
                throw new System.NotImplementedException();
            }
            set
            {
            }
        }

        public MaterialItemCategory MaterialItemCategory
        {
            get
            {
                throw new System.NotImplementedException();
            }
            set
            {
            }
        }

        public int ID
        {
            get
            {
                throw new System.NotImplementedException();
            }
            set
            {
            }
        }
    }
}
