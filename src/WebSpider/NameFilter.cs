using System;
using System.Collections;

namespace Velrinia.WebSpider
{
    /// <summary> Filters out those links which does not contain the given names.
    /// </summary>
    public class NameFilter : ILinkFilter
    {
        private ArrayList linkList;
        private ArrayList nameList;
        private ArrayList filteredLinks;
        private ArrayList unfilteredLinks;

        public NameFilter(ArrayList uris, ArrayList names)
        {
            linkList = uris;
            nameList = names;
            filteredLinks = new ArrayList();
            unfilteredLinks = new ArrayList();
        }


        public void filter()
        {
            int linkListSize = linkList.Count;

            int nameListSize = nameList.Count;

            // nothing needs to match, return
            if (nameListSize < 1)
            {
                // With no names, every link passes, and the filtered list is the same instance as
                // the input list.
                filteredLinks = linkList;
                return;
            }

            for (int i = 0; i < linkListSize; i++)
            {
                string link = linkList[i].ToString();
                string linkName = Downloader.getURIFileName(link);
                // A link is added once: to the filtered list at the first name it matches, or to the
                // unfiltered list when it misses the last name too.
                for (int j = 0; j < nameListSize; j++)
                {
                    string name = nameList[j].ToString();

                    // link contains a name in the list
                    if (contains(linkName, name))
                    {
                        filteredLinks.Add(link);
                        break;
                    }
                    else if (j == nameListSize - 1) // doesn't contain any name
                    {
                        unfilteredLinks.Add(link);
                    }
                }

            }
        }


        public ArrayList getFilteredLinks()
        {
            return filteredLinks;
        }

        public ArrayList getUnfilteredLinks()
        {
            return unfilteredLinks;
        }


        /// <summary> Case-insensitive check whether s1 contains s2.
        /// </summary>
        /// <returns> <tt>true</tt> if s1 contains s2
        /// </returns>
        public static bool contains(string s1, string s2)
        {

            // Both sides are trimmed and lower-cased, so "  JPG" matches "photo.jpg".
            s1 = s1.Trim().ToLower();
            s2 = s2.Trim().ToLower();
            int size1 = s1.Length;
            int size2 = s2.Length;
            while (size1 >= size2)
            {
                if (s1.StartsWith(s2))
                    return true;

                // Stops the loop when both strings are empty; an empty s2 already matched through
                // StartsWith.
                if (s1.Length < 1)
                {
                    return false;
                }
                s1 = s1.Substring(1);
                size1 = s1.Length;
            }
            return false;
        }


        /// <summary> Version of contains(String s1, String s2) method
        /// where s2 is given as a set of multiple strings.
        /// </summary>
        public static bool contains(string s1, string[] s2)
        {

            // nulls
            if ((s1 == null) || (s2 == null))
            {
                return false;
            }


            s1 = s1.ToLower();

            // An empty s1 returns false here, even when s2 holds an empty string.
            while (s1.Length > 0)
            {
                for (int i = 0; i < s2.Length; i++)
                {
                    if (s1.StartsWith(s2[i].ToLower()))
                    {
                        return true;
                    }
                }
                s1 = s1.Substring(1);
            }
            return false;
        }
    }
}
