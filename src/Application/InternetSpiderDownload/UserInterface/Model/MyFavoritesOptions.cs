/*
 * Holds the user's favorite URLs and favorite file-type groups as one serializable, cloneable
 * options object. The constructor starts with no URLs and the built-in file-type groups from
 * getDefaultFileTypes. Each group pairs a display name with its extensions and a default size
 * range. Clone copies both arrays so the copy can be reordered or resized without touching the
 * source.
 */
using System;
using Velrinia.WebSpider;
using static Velrinia.WebSpider.DownloadConstrains;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Model
{
    /// <summary>
    /// Marked serializable so the options can be persisted by a binary or similar formatter;
    /// renaming or retyping the public fields would change that serialized shape.
    /// </summary>
    [Serializable]
    public class MyFavoritesOptions : ICloneable
    {
        /// <summary>
        /// Null means the user has no favorite URLs yet; code reading it must check for null before
        /// indexing.
        /// </summary>
        public string[] myFavoriteURLs;
        public FileTypeSizeInfo[] myFavoriteFileTypes;


        public MyFavoritesOptions()
        {
            myFavoriteURLs = null;

            // default favorties
            myFavoriteFileTypes = getDefaultFileTypes();
        }




        /// <summary>
        /// Builds a new array on every call, so callers may change the result freely.
        /// </summary>
        public static FileTypeSizeInfo[] getDefaultFileTypes()
        {
            string[] images = new string[] { "gif", "jpe", "jpg", "jpeg", "png", "bmp", "tif", "psd", "pct"
                                               , "pxr", "ico", "eps", "wmf", "xbm", "wbmp", "ipx", "jp2", "j2k" };

            string[] audios = new string[] { "mp3", "mp2", "wav", "au", "mid", "midi", "snd", "wma", "voc", "ra" };

            string[] videos = new string[] { "avi", "mpe", "mpg", "mpeg", "asf", "mov", 
                                             "ram", "rv", "asx", "wmv", "m2v", "ani", "viv", "fli" };

            string[] archives = new string[] { "zip", "rar", "cab", "gz", "z", "tar", "arc", 
                                               "arj", "jar", "ace", "lha", "lzh", "pak" };

            string[] documents = new string[] { "doc", "txt", "text", "pdf", "xls", "ppt" };

            string[] plugins = new string[] { "swf", "css", "js", "vbs", "xsl", "dtd", "ssi", "class" };

            string[] executables = new string[] { "exe", "com" };

            // "swf" appears here and in the plug-ins list, so one extension can fall into two
            // groups.
            string[] flashes = new string[] { "swf", "fla" };

            // The HTML group holds the single entry "(parsed pages)" rather than a file extension.
            string[] others = new string[] { "(parsed pages)" };





            // Each group gets its own default SizeRange instance, so changing one group's range
            // leaves the others unchanged.
            FileTypeSizeInfo imageInfo = new FileTypeSizeInfo("Image", images, new SizeRange());
            FileTypeSizeInfo audioInfo = new FileTypeSizeInfo("Audio", audios, new SizeRange());
            FileTypeSizeInfo videoInfo = new FileTypeSizeInfo("Video", videos, new SizeRange());
            FileTypeSizeInfo archiveInfo = new FileTypeSizeInfo("Archive", archives, new SizeRange());
            FileTypeSizeInfo documentInfo = new FileTypeSizeInfo("Document", documents, new SizeRange());
            FileTypeSizeInfo pluginInfo = new FileTypeSizeInfo("Plug-in", plugins, new SizeRange());
            FileTypeSizeInfo executableInfo = new FileTypeSizeInfo("Executable", executables, new SizeRange());
            FileTypeSizeInfo flashInfo = new FileTypeSizeInfo("Flash", flashes, new SizeRange());
            FileTypeSizeInfo otherInfo = new FileTypeSizeInfo("HTML", others, new SizeRange());



            // The array order sets the group order: Video comes before Audio here, unlike the
            // order of the lists above.
            FileTypeSizeInfo[] favoriteFileTypes = new FileTypeSizeInfo[]{imageInfo, videoInfo, audioInfo, archiveInfo,
														   documentInfo, pluginInfo, executableInfo,
														   flashInfo, otherInfo};

            return favoriteFileTypes;
        }

        /// <summary>
        /// Array.Clone is shallow: the copy gets new arrays, but the FileTypeSizeInfo elements are
        /// still shared with the source. A null array stays null in the copy.
        /// </summary>
        public object Clone()
        {
            string[] _myFavoriteURLs = null;
            FileTypeSizeInfo[] _myFavoriteFileTypes = null;

            if (myFavoriteURLs != null)
            {
                _myFavoriteURLs = (string[])myFavoriteURLs.Clone();

            }
            if (myFavoriteFileTypes != null)
            {
                _myFavoriteFileTypes = (FileTypeSizeInfo[])myFavoriteFileTypes.Clone();
            }

            // The constructor fills default file types first, and the next two lines then
            // overwrite them with the copied values.
            MyFavoritesOptions mf= new MyFavoritesOptions();
            mf.myFavoriteURLs = _myFavoriteURLs;
            mf.myFavoriteFileTypes= _myFavoriteFileTypes;

            return mf;
        }
    }
}
