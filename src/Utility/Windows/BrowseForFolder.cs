/*
 * Wraps a folder picker dialog. ShowDialog copies Description onto the FolderBrowser, starts it at
 * My Computer, shows it, and stores the chosen path in ReturnPath only when the user confirms. The
 * static browse helper does all of this in one call and returns just the path.
 */
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Velrinia.Utility.Windows
{
    public class BrowseForFolder : FolderNameEditor
    {
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string ReturnPath
        {
            get { return _returnPath; }
        }

        private FolderBrowser fb = new FolderBrowser();
        private string _description = @"Please select a folder below:";
        private string _returnPath = string.Empty;

        public BrowseForFolder()
            :base()
        {
        }
        
        public DialogResult ShowDialog()
        {
            fb.Description = Description;
            fb.StartLocation = FolderBrowserFolder.MyComputer;
            DialogResult dialogResult = fb.ShowDialog();
            // Any result other than OK, such as Cancel, sets ReturnPath to null instead of keeping
            // an earlier path, so callers check for null.
            if (dialogResult == DialogResult.OK)
            {
                _returnPath = fb.DirectoryPath;
            }
            else
            {
                _returnPath = null;
            }
            return dialogResult;
        }

        public static string browse()
        {
            BrowseForFolder browseForFolder = new BrowseForFolder();
            // The dialog result is discarded here, so a null return is how callers of browse learn
            // the user cancelled.
            browseForFolder.ShowDialog();
            return browseForFolder.ReturnPath;
        }
    }
}
