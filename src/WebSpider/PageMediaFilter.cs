/*
 * Splits a link list into pages to parse and media to download, keeping only the links that pass
 * the project's constraints. The constructor or updateRuntimeContexts takes the parsing and
 * download constraints from a ProjectContext. filter then sorts each input link by its file
 * extension: pages go through the server and text checks, and media go through the size and text
 * checks. The results stay in two lists until clearFilteredResources empties them.
 */
using System;
using System.Collections;
using System.Net;

namespace Velrinia.WebSpider
{
  public class PageMediaFilter
  {
    /// <summary>
    /// Holds the last two dot labels of the current main job's host. It is set only when the
    /// context has a current main job.
    /// </summary>
    protected string currentMainJobServerName;
    protected ProjectContext projectContext;
    protected ParsingConstrains parsingConstrains;
    protected DownloadConstrains downloadConstrains;

    protected ArrayList inputLinks;
    protected ArrayList pageList;
    protected ArrayList mediaList;

    /// <summary>
    /// If cc is null, the contexts stay unset and filter cannot run until updateRuntimeContexts
    /// gets a non-null context.
    /// </summary>
    public PageMediaFilter(ArrayList links, ProjectContext cc)
    {
      this.updateRuntimeContexts(cc);
      this.inputLinks = links;
      this.pageList = new ArrayList();
      this.mediaList = new ArrayList();
    }

    /// <summary>
    /// The lists belong to the caller, which may still hold them, so they are let go uncleared.
    /// </summary>
    ~PageMediaFilter()
    {
      this.projectContext = null;
      this.parsingConstrains = null;
      this.downloadConstrains = null;
      this.inputLinks = null;
      this.pageList = null;
      this.mediaList = null;
    }

    public void updateRuntimeContexts(ProjectContext cc)
    {
      if (cc == null)
        return;
      this.projectContext = cc;
      this.parsingConstrains = cc.parsingConstrains;
      this.downloadConstrains = cc.downloadConstrains;
      if (cc.getCurrentMainJob() != null)
        this.currentMainJobServerName = getUrlServerName(cc.getCurrentMainJob().url);
    }

    /// <summary>
    /// filter appends to these lists without clearing them, so results build up over runs until
    /// this is called.
    /// </summary>
    public void clearFilteredResources()
    {
      this.pageList.Clear();
      this.mediaList.Clear();
    }

    public void setInputLinks(ArrayList links)
    {
      this.inputLinks = links;
    }

    /// <summary>
    /// A null extension (for URLs with a query, fragment or bare path) is still passed to isPage.
    /// Media need a size constraint for their extension, or they are dropped.
    /// </summary>
    public void filter()
    {
      PageInfo pageInfo = this.projectContext.preferences.parsingPreference.pageInfo;
      SizeRange sizeRange = null;
      string extension = "";

      foreach (LinkInfo linkInfo in this.inputLinks)
      {
        extension = getUriFileExtension(linkInfo.url);
        if (pageInfo.isPage(extension))
        {
          if (this.applyServerConstrains(this.parsingConstrains, linkInfo)
              && this.applyGenericConstrains(this.parsingConstrains, linkInfo))
            this.pageList.Add(linkInfo);
        }
        else
        {
          sizeRange = this.downloadConstrains.getSizeConstrain(extension);
          // The size check comes before the text filters, so it may issue an HTTP request even for
          // a link those filters would reject.
          if (sizeRange != null && applySizeConstrain(linkInfo.url, sizeRange)
               && this.applyGenericConstrains(this.downloadConstrains, linkInfo))
            this.mediaList.Add(linkInfo);
        }
      }
    }

    public static string getUrlServerName(string url)
    {
      url = Downloader.getURIDomainName(url);
      char[] chars = url.ToCharArray();
      bool firstFound = false;
      int dotIndex = chars.Length - 1;
      int columnIndex = -1;
      for (; dotIndex > -1; --dotIndex)
      {
        if (chars[dotIndex] == '.')
        {
          if (firstFound)
          {
            if (columnIndex == -1)
              return url.Substring(dotIndex + 1);
            else
              return url.Substring(dotIndex + 1, columnIndex - dotIndex - 1);
          }
          else
            firstFound = true;
        }
        else if (chars[dotIndex] == ':')
          columnIndex = dotIndex;
      }
      return url;
    }

    /// <summary>
    /// Compares server names by their last two labels only, so hosts such as "a.example.com" and
    /// "b.example.com" match.
    /// </summary>
    protected bool applyServerConstrains(ParsingConstrains pc, LinkInfo lInfo)
    {
      if (pc.isMainServerOnly)
      {
        if (this.currentMainJobServerName.Equals(getUrlServerName(lInfo.url)))
          return true;
        return false; // no match, skip this link
      }
      return true;
    }

    /// <summary>
    /// Checks run in order: description, then URL, then file name. Each inclusion must match and no
    /// exclusion may match. The file name is computed at most once and only if a file name filter
    /// is on.
    /// </summary>
    protected bool applyGenericConstrains(ILinkConstrain lc, LinkInfo lInfo)
    {
      string strToApply = lInfo.description;
      // apply description filters
      if (lc.IsDescriptionInclusionEnabled())
        if (!NameFilter.contains(strToApply, lc.getDescriptionInclusionConstrain()))
          return false;                                // skip
      if (lc.IsDescriptionExclusionEnabled())
        if (NameFilter.contains(strToApply, lc.getDescriptionExclusionConstrain()))
          return false;                                // skip
      // apply url filters
      strToApply = lInfo.url;
      if (lc.IsUrlInclusionEnabled())
        if (!NameFilter.contains(strToApply, lc.getUrlInclusionConstrain()))
          return false;                                // skip
      if (lc.IsUrlExclusionEnabled())
        if (NameFilter.contains(strToApply, lc.getUrlExclusionConstrain()))
          return false;                                // skip
      // apply filename filters
      strToApply = null;
      if (lc.IsFileNameInclusionEnabled())
      {
        strToApply = Downloader.getURIFileName(lInfo.url);
        if (!NameFilter.contains(strToApply, lc.getFileNameInclusionConstrain()))
          return false;                                // skip
      }
      if (lc.IsFileNameExclusionEnabled())
      {
        if (strToApply == null)
          strToApply = Downloader.getURIFileName(lInfo.url);
        if (NameFilter.contains(strToApply, lc.getFileNameExclusionConstrain()))
          return false;                                // skip
      }
      return true;
    }

    /// <summary>
    /// A bound of -1 means unconstrained. If both bounds are -1, it returns true without a request.
    /// </summary>
    public static bool applySizeConstrain(string url, SizeRange sizeRange)
    {
      bool fromIsNotConstrained = -1d == sizeRange.from;
      bool toIsNotConstrained = -1d == sizeRange.to;
      if (fromIsNotConstrained)
        if (toIsNotConstrained)
          return true;

      try
      {
        HttpWebRequest hwr = (HttpWebRequest)HttpWebRequest.Create(url);
        HttpWebResponse hwresponse = (HttpWebResponse)hwr.GetResponse();
        // ContentLength is -1 when the server gives no length. That fails any lower bound but
        // passes an upper bound alone.
        long urlFileSize = hwresponse.ContentLength;
        hwresponse.Close();

        // Both bounds are inclusive, in bytes.
        if (fromIsNotConstrained || (urlFileSize >= sizeRange.getFromBytes()))
          return toIsNotConstrained || !(urlFileSize > sizeRange.getToBytes()); // is in range
        else
          return false;
      }
      catch (Exception)
      {
        // Any failed request or cast rejects the link.
        return false;
      }
    }

    public static string getUriFileExtension(string uri)
    {
      if (uri.LastIndexOf('?') != -1 || uri.LastIndexOf('#') != -1)
        return null;

      uri = uri.TrimEnd('/');

      int iDot = uri.LastIndexOf('.');
      int iFSlash = uri.LastIndexOf('/');
      int columnIndex = uri.IndexOf(':');

      if (iFSlash != columnIndex + 2) // is not a protocol headless
      {
        if (iDot > iFSlash)
          return uri.Substring(iDot + 1).ToLower();
        else
          if (iFSlash == -1) // headless url, no server specified
            return null;                                     // no extension, to be a page
      }
      return null;                                          // is a path
    }

    /// <summary>
    /// Returns the live list, not a copy.
    /// </summary>
    public ArrayList getPageLinks()
    {
      return this.pageList;
    }
    public ArrayList getMediaLinks()
    {
      return this.mediaList;
    }

  }
}
