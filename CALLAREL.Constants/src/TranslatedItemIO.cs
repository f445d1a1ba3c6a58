using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Collections;

namespace CALLAREL.Constants
{
    public class TranslatedItemIO
    {
        /// <summary>
        /// Getting list with all translated items by file
        /// </summary>
        /// <param name="pFilePath">Filepath of installed file</param>
        public static ArrayList GetListFromFile(string pFilePath)
        {
            ArrayList myTranslatedItems = new ArrayList();
            // The reader is only closed on the normal path; if a line fails to parse, the
            // exception leaves the file open.
            StreamReader myStreamReader = new StreamReader(pFilePath);
            while (!myStreamReader.EndOfStream)
            {
                // Every line becomes one item, so a blank or trailing line with fewer than five
                // fields makes the whole read throw.
                TranslatedItem myItem = new TranslatedItem(myStreamReader.ReadLine());
                myTranslatedItems.Add(myItem);
            }
            myStreamReader.Close();
            return myTranslatedItems;
        }

        /// <summary>
        /// Get List of all TranslatedItems out of the XMLNode under the TranslatedItemNode
        /// </summary>
        /// <param name="pNode">Mynode the Translations are stored in</param>
        public static ArrayList GetListFromXml(XmlNode pNode)
        {
            ArrayList myTranslatedItems = new ArrayList();
            if (pNode != null)
            {
                // Children with only whitespace content are skipped; every other child must carry
                // all five elements.
                foreach (XmlNode myNode in pNode.ChildNodes)
                {
                    if (!myNode.InnerXml.Trim().Equals(""))
                        myTranslatedItems.Add(new TranslatedItem(myNode));
                }
            }
            return myTranslatedItems;
        }
    }
}
