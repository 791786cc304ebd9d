/*
 * Splits a list of link strings into those whose path ends with one of the given extensions and
 * those whose path does not. Each link is parsed as a Uri and its lowercased LocalPath is tested
 * with EndsWith, so the query string plays no part, and links that fail to parse land in neither
 * list. filter and filterPageLinks append to the same two result lists, which the getters return
 * as live references. isFiltered tests a single raw string instead.
 */
using System;
using System.Collections;

namespace Velrinia.WebSpider
{
    public class ExtensionFilter : ILinkFilter
    {
        private ArrayList inputLinks;
        private ArrayList extensions;
        private ArrayList filteredLinks;
        private ArrayList unfilteredLinks;

        public ExtensionFilter(ArrayList inputLinks, ArrayList extensions)
        {
            this.inputLinks = inputLinks;
            this.extensions = extensions;
            filteredLinks = new ArrayList();
            unfilteredLinks = new ArrayList();
        }

        public void filter()
        {
            int linksCount = inputLinks.Count;
            int extensionsCount = extensions.Count;
            Uri uri;
            string localPath;
            for(int i = 0; i < linksCount; i ++)
            {
                bool added = false;
                try
                {
                    uri = new Uri((string)inputLinks[i]);
                    localPath = uri.LocalPath.ToLower();
                }
                catch(Exception)
                {
                    continue;
                }
                // Extension entries are compared as given, and only the path is lowercased, so an
                // entry with uppercase letters never matches.
                for(int j = 0; j < extensionsCount; j ++)
                {
                    if(localPath.EndsWith((string)extensions[j]))
                    {
                        filteredLinks.Add(inputLinks[i]);
                        added = true;
                        break;
                    }
                }
                if(!added)
                {
                    unfilteredLinks.Add(inputLinks[i]);
                }
            }
        }
        public void filterPageLinks()
        {
            int linksCount = inputLinks.Count;
            int extensionsCount = extensions.Count;
            Uri uri;
            string localPath, link;
            for(int i = 0; i < linksCount; i ++)
            {
                bool added = false;
                
                try
                {
                    uri = new Uri((string)inputLinks[i]);
                }
                catch(Exception)
                {
                    continue;
                }
                
                link = (string)inputLinks[i];
                localPath = uri.LocalPath.ToLower();
                
                // A trailing slash, or no dot in the last segment, marks a page that is always
                // kept: /docs/ and /docs/intro are kept, and so is /a.b/intro, whose dot comes
                // before the last slash.
                if(localPath.EndsWith("/") || localPath.LastIndexOf('.') < localPath.LastIndexOf('/'))
                {
                    filteredLinks.Add(link);
                }
                else
                {
                    for(int j = 0; j < extensionsCount; j ++)
                    {
                        if(localPath.EndsWith((string)extensions[j]))
                        {
                            filteredLinks.Add(link);
                            added = true;
                            break;
                        }
                    }
                    if(!added)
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

        public static bool isFiltered(string link, ArrayList extensions)
        {
            int extensionsCount = extensions.Count;
            link = link.ToLower();
            for(int i = 0; i < extensionsCount; i ++)
            {
                if(link.EndsWith((string)extensions[i]))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
