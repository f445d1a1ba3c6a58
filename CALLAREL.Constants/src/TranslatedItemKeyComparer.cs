/*
 * Orders strings and TranslatedItem objects by key, so a plain key string can be compared against
 * items, for example when searching a sorted ArrayList of items.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace CALLAREL.Constants
{
    public class TranslatedItemKeyComparer:IComparer
    {
        /// <summary>
        /// compare two objects of type TranslatedItem
        /// </summary>
        public int Compare(object x, object y)
        {
            string myKeyX;
            // Null or any other type fails both checks and throws ArgumentException.
            if (x is String)
                myKeyX = x.ToString();
            else if (x is TranslatedItem)
                myKeyX = (x as TranslatedItem).Key;
            else
                throw new ArgumentException();

            string myKeyY;
            if (y is String)
                myKeyY = y.ToString();
            else if (y is TranslatedItem)
                myKeyY = (y as TranslatedItem).Key;
            else
                throw new ArgumentException();
            // Uses the current culture's string ordering, so "A" against "B" is negative.
            return myKeyX.CompareTo(myKeyY);
        }

    }
}
