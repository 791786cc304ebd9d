#region Using Directives

using System;
using System.Collections;

#endregion Using Directives

namespace Velrinia.WebSpider
{
    /// <summary>
    /// Encapsulation of downloading constrains. Which
    /// are used to filter the files to be downloaded.
    /// </summary>
    [Serializable()]
    public class DownloadConstrains : ILinkConstrain
    {
        #region Reserved Items

        /// <summary>
        /// Reserved category which cannot be used by other site patterns. 
        /// Its purpose is only to have HTML avaiable without depending on
        /// extension check.
        /// </summary>
        public const string RESERVED_CATEGORY_HTML = "HTML";

        #endregion Reserved Items

        #region Protected Fields

        protected string[] descriptionInclusionConstrain = null;
        protected string[] descriptionExclusionConstrain = null;
        protected bool isDescriptionInclusionConstrainEnabled = false;
        protected bool isDescriptionExclusionConstrainEnabled = false;

        protected string[] urlInclusionConstrain = null;
        protected string[] urlExclusionConstrain = null;
        protected bool isUrlInclusionConstrainEnabled = false;
        protected bool isUrlExclusionConstrainEnabled = false;

        protected string[] fileNameInclusionConstrain = null;
        protected string[] fileNameExclusionConstrain = null;
        protected bool isFileNameInclusionConstrainEnabled = false;
        protected bool isFileNameExclusionConstrainEnabled = false;

        /// <summary>
        /// Hash table is used to map corresponding file type, extension with its min and max size constrain.
        /// Keys are the file extension and values are SizeRange.
        /// </summary>
        protected Hashtable extensionTable;

        /// <summary>
        /// Array list of FileTypeSizeInfo.
        /// </summary>
        protected ArrayList fileTypeSizeList;

        /// <summary>
        /// Contain the file type category corresponding to the file type.
        /// this table maintains the unique constraint of file type.
        /// Keys and Values are of type string.
        /// NOT TO BE USED.
        /// </summary>
        protected Hashtable extensionCategoryTable;

        #endregion Protected Fields

        #region Public Fields

        // Tag object
        public object tag = null;

        #endregion Public Fields

        #region Constructors

        public DownloadConstrains()
        {
            resetDefaults();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Reset all its content to default values.
        /// </summary>
        public void resetDefaults()
        {
            // The extension table holds only extensions from categories other than HTML;
            // fileTypeSizeList keeps every category, HTML included.
            extensionTable = new Hashtable(80);
            fileTypeSizeList = new ArrayList(10);

            descriptionInclusionConstrain = null;
            descriptionExclusionConstrain = null;
            isDescriptionInclusionConstrainEnabled = false;
            isDescriptionExclusionConstrainEnabled = false;

            urlInclusionConstrain = null;
            urlExclusionConstrain = null;
            isUrlInclusionConstrainEnabled = false;
            isUrlExclusionConstrainEnabled = false;

            fileNameInclusionConstrain = null;
            fileNameExclusionConstrain = null;
            isFileNameInclusionConstrainEnabled = false;
            isFileNameExclusionConstrainEnabled = false;
        }

        /// <summary>
        /// Simply convert the entire character to lower cases.
        /// </summary>
        /// <param name="strArr"></param>
        public static void stringArrayToLowerCase(ref string[] strArr)
        {
            if (strArr != null)
            {
                // A null element throws here.
                for (int i = 0; i < strArr.Length; i++)
                    strArr[i] = strArr[i].ToLower();
            }
        }

        /// <summary>
        /// Add a file type size constrain.
        /// Note: Reserved category, RESERVED_CATEGORY_HTML, cannot be added to the Hashtables, extensionTable.
        /// </summary>
        /// <param name="category"></param>
        /// <param name="sizeRange"></param>
        public void addFileTypeSizeConstrain(string category, string[] extensions, SizeRange sizeRange)
        {
            // Convert to lower case.
            stringArrayToLowerCase(ref extensions);

            // The HTML category is still recorded in fileTypeSizeList below, so the UI keeps it,
            // but no extension lookup can match it; nor can a category with no extensions.
            if (!category.Trim().Equals(RESERVED_CATEGORY_HTML) && extensions != null)
            {
                foreach (string extention in extensions)
                {
                    // Removing first and then adding lets a later category override an extension
                    // that is already present, instead of Add throwing on a duplicate key.
                    extensionTable.Remove(extention);
                    extensionTable.Add(extention, sizeRange);
                }
            }
            // The lowered extensions array is kept, so the caller's array is changed in place as
            // well.
            fileTypeSizeList.Add(new FileTypeSizeInfo(category, extensions, sizeRange));
        }

        /// <summary>
        /// Clear all the content and resume to initial state.
        /// </summary>
        public void clearFileTypeSizeConstrain()
        {
            extensionTable.Clear();
            fileTypeSizeList.Clear();
        }

        /// <summary>
        /// Return null if can not find any value corresponding to given key extension.
        /// Note: Reserved category, RESERVED_CATEGORY_HTML, is not included in extensionTable. 
        /// </summary>
        /// <returns></returns>
        public SizeRange getSizeConstrain(string extension)
        {
            // Lookups are case-sensitive against the lowered keys, so callers must pass a lower
            // case extension.
            object values = extensionTable[extension];

            if (values == null)
                return null;

            return (SizeRange)values;
        }

        public ArrayList getFileTypeSizeList()
        {
            return fileTypeSizeList;
        }

        /// <summary>
        /// Return true if category already exists.
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        public bool isCategoryExisted(string category)
        {
            foreach (FileTypeSizeInfo info in fileTypeSizeList)
            {
                if (info.category.Equals(category))
                    return true;
            }

            return false;
        }

        public override string ToString()
        {
            string output = "Download constrain keys: ";

            foreach (string s in extensionTable.Keys)
                output += s + " ";

            return output;
        }

        #endregion Public Methods

        #region ILinkConstrainSetting Members

        /// <summary>
        /// Return true if description inclusion is set and ready to be used.
        /// </summary>
        /// <returns></returns>
        public bool IsDescriptionInclusionEnabled()
        {
            return isDescriptionInclusionConstrainEnabled;
        }

        /// <summary>
        /// Return true if description exclusion is set and ready to be used.
        /// </summary>
        /// <returns></returns>
        public bool IsDescriptionExclusionEnabled()
        {
            return isDescriptionExclusionConstrainEnabled;
        }

        /// <summary>
        /// Return true if url inclusion is set and ready to be used.
        /// </summary>
        /// <returns></returns>
        public bool IsUrlInclusionEnabled()
        {
            return isUrlInclusionConstrainEnabled;
        }

        /// <summary>
        /// Return true if url exclusion is set and ready to be used.
        /// </summary>
        /// <returns></returns>
        public bool IsUrlExclusionEnabled()
        {
            return isUrlExclusionConstrainEnabled;
        }

        /// <summary>
        /// Return true if file name inclusion is set and ready to be used.
        /// </summary>
        /// <returns></returns>
        public bool IsFileNameInclusionEnabled()
        {
            return isFileNameInclusionConstrainEnabled;
        }

        /// <summary>
        /// Return true if file name exclusion is set and ready to be used.
        /// </summary>
        /// <returns></returns>
        public bool IsFileNameExclusionEnabled()
        {
            return isFileNameExclusionConstrainEnabled;
        }

        /// <summary>
        /// Return information regarding description inclusion constrain.
        /// </summary>
        /// <returns></returns>
        public string[] getDescriptionInclusionConstrain()
        {
            return descriptionInclusionConstrain;
        }

        /// <summary>
        /// Return information regarding description exclusion constrain.
        /// </summary>
        /// <returns></returns>
        public string[] getDescriptionExclusionConstrain()
        {
            return descriptionExclusionConstrain;
        }

        /// <summary>
        /// Return information regarding url inclusion constrain.
        /// </summary>
        /// <returns></returns>
        public string[] getUrlInclusionConstrain()
        {
            return urlInclusionConstrain;
        }

        /// <summary>
        /// Return information regarding url exclusion constrain.
        /// </summary>
        /// <returns></returns>
        public string[] getUrlExclusionConstrain()
        {
            return urlExclusionConstrain;
        }

        /// <summary>
        /// Return information regarding file name inclusion constrain.
        /// </summary>
        /// <returns></returns>
        public string[] getFileNameInclusionConstrain()
        {
            return fileNameInclusionConstrain;
        }

        /// <summary>
        /// Return information regarding file name exclusion constrain.
        /// </summary>
        /// <returns></returns>
        public string[] getFileNameExclusionConstrain()
        {
            return fileNameExclusionConstrain;
        }

        /// <summary>
        /// Set inclusion constrain for parsing description.
        /// </summary>
        /// <param name="keywords"></param>
        public void setDescriptionInclusionConstrain(string[] keywords)
        {
            descriptionInclusionConstrain = keywords;

            // A null or empty array both turn the filter off, so an empty keyword list never
            // filters everything out.
            if (keywords != null && keywords.Length > 0) // Don't forget two conditions.
                isDescriptionInclusionConstrainEnabled = true;
            else
                isDescriptionInclusionConstrainEnabled = false;
        }

        /// <summary>
        /// Set exclusion constrain for parsing description.
        /// </summary>
        /// <param name="keywords"></param>
        public void setDescriptionExclusionConstrain(string[] keywords)
        {
            descriptionExclusionConstrain = keywords;

            if (keywords != null && keywords.Length > 0) // Don't forget two conditions.
                isDescriptionExclusionConstrainEnabled = true;
            else
                isDescriptionExclusionConstrainEnabled = false;
        }

        /// <summary>
        /// Set inclusion constrain for parsing url.
        /// </summary>
        /// <param name="keywords"></param>
        public void setUrlInclusionConstrain(string[] keywords)
        {
            urlInclusionConstrain = keywords;

            if (keywords != null && keywords.Length > 0) // Don't forget two conditions.
                isUrlInclusionConstrainEnabled = true;
            else
                isUrlInclusionConstrainEnabled = false;
        }

        /// <summary>
        /// Set exclusion constrain for parsing url.
        /// </summary>
        /// <param name="keywords"></param>
        public void setUrlExclusionConstrain(string[] keywords)
        {
            urlExclusionConstrain = keywords;

            if (keywords != null && keywords.Length > 0) // Don't forget two conditions.
                isUrlExclusionConstrainEnabled = true;
            else
                isUrlExclusionConstrainEnabled = false;
        }

        /// <summary>
        /// Set inclusion constrain for parsing file name.
        /// </summary>
        /// <param name="keywords"></param>
        public void setFileNameInclusionConstrain(string[] keywords)
        {
            fileNameInclusionConstrain = keywords;

            if (keywords != null && keywords.Length > 0) // Don't forget two conditions.
                isFileNameInclusionConstrainEnabled = true;
            else
                isFileNameInclusionConstrainEnabled = false;
        }

        /// <summary>
        /// Set exclusion constrain for parsing file name.
        /// </summary>
        /// <param name="keywords"></param>
        public void setFileNameExclusionConstrain(string[] keywords)
        {
            fileNameExclusionConstrain = keywords;

            if (keywords != null && keywords.Length > 0) // Don't forget two conditions.
                isFileNameExclusionConstrainEnabled = true;
            else
                isFileNameExclusionConstrainEnabled = false;
        }

        #endregion ILinkConstrainSetting Members

        #region Nested Classes

        [Serializable()]
        public class FileTypeSizeInfo : ICloneable
        {
            public string category;
            public string[] extensions;
            public SizeRange sizeRange;

            public FileTypeSizeInfo(string cat, string[] exts, SizeRange sizeRange)
            {
                category = cat;
                extensions = exts;
                this.sizeRange = sizeRange;
            }

            #region ICloneable Members

            public object Clone()
            {
                string[] extensionsDup = null;
                SizeRange sizeRangeDup = null;

                // The clone copies the extensions array and clones sizeRange, so the copy and the
                // original can be edited separately; the strings are shared, which is fine because
                // strings cannot change.
                if (extensions != null)
                    extensionsDup = (string[])extensions.Clone();

                if (sizeRange != null)
                    sizeRangeDup = (SizeRange)sizeRange.Clone();

                return new FileTypeSizeInfo(category, extensionsDup, sizeRangeDup);
            }

            #endregion ICloneable Members
        }

        #endregion Nested Classes
    }
}
