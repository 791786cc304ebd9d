/*
 * Handles the File menu and toolbar commands for the project currently open in the main window,
 * which `mainApp` supplies: new window, new, open, recent projects, close, save, save as and exit.
 * Opening asks whether to save the current project, closes it, and reads the file into a
 * `ProjectContext`. It then asks for the project password if one is set, decrypts the stored
 * credentials, and rebuilds the link tree from its saved levels. Saving does the reverse: it backs
 * up any existing file, pauses a running project, encrypts the credentials, flattens the on-screen
 * tree into levels and writes the file. Afterwards it drops the levels, decrypts the credentials
 * again and resumes the project. The encrypt and flatten steps must run before serialization, and
 * the decrypt step runs on success and on failure. The static `isExiting` flag is shared by all
 * instances so that the exit sequence runs once.
 */
using System;
using System.Windows.Forms;

using Velrinia.WebSpider;
using Velrinia.Application.InternetSpiderDownload.UserInterface.Model;
using Velrinia.Application.InternetSpiderDownload.UserInterface.View;
using Velrinia.Utility.Data;

using ApplicationContext = Velrinia.Application.InternetSpiderDownload.UserInterface.Model.ApplicationContext;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Controller
{
    /// <summary>
    /// Controller registered as an action listener; it keeps no project state of its own and reads
    /// the current project, parsing controller and views from `mainApp` on every command.
    /// </summary>
    public class FileActions : IActionListener
    {
        /// <summary>
        /// Readonly instance field rather than a constant because its value comes from the
        /// application directory at run time; the Open dialog creates this folder if it is missing
        /// and starts there.
        /// </summary>
        public readonly string DEFAULT_PROJECT_FILE_SAVE_DIRECTORY;


        /// <summary>
        /// Shown with Yes/No/Cancel by `remindSavingWorkingProject`, but with only Yes/No by
        /// `handleCommandExit`, where the exit cannot be cancelled.
        /// </summary>
        public const string MSG_REMIND_SAVING = "The current project was modified! Do you want to save it?";
        public const string MSG_ERROR_OPEN = "Internet Spider Download can not open the file!  Please make sure that the file is not corrupted and it has the right format for this program.";
        public const string MSG_ERROR_SAVE = "Unable to save the file!";

        /// <summary>
        /// Given without a leading dot, as the file dialogs' `DefaultExt` expects; it matches the
        /// second entry of the dialog filter.
        /// </summary>
        public const string DEFAULT_PROJECT_FILE_EXTENSION = "isd";


        private InternetSpiderDownload mainApp;

        /// <summary>
        /// Static, so it is shared by every instance and every call of the static exit handler;
        /// nothing shown resets it, so a second exit request in the same process returns at once.
        /// </summary>
        private static bool isExiting = false;

        public FileActions(InternetSpiderDownload mainApp)
        {
            this.mainApp = mainApp;
            // Strings are joined with no separator added, so the folder name is appended directly
            // to whatever `APPLICATION_DIR_PATH` holds.
            this.DEFAULT_PROJECT_FILE_SAVE_DIRECTORY = InternetSpiderDownload.APPLICATION_DIR_PATH + "Projects";
        }


        /// <summary>
        /// Gets the filter string for the file dialog.
        /// </summary>
        /// <returns>The filter string.</returns>
        public static string getFileDialogFilterStr()
        {
            // Each filter entry is a description and a pattern separated by '|'. There are two
            // entries, so `FilterIndex` 2 (one-based) preselects the project-file entry in both
            // dialogs.
            return
                "All Files (*.*)|*.* " +
                "|Internet Spider Download Project Files (*.isd)|*.isd";
        }

        /// <summary>
        /// Event handler that handles menu item commands.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="args">The EventArgs to pass.</param>
        public void actionPerformed(object sender, EventArgs args)
        {
            // The views are fetched on each call, and the sender is matched by reference against
            // their controls; a menu item and its toolbar button lead to the same handler.
            MenuBarView menuBar = mainApp.getMenuBarView();
            ToolBarView toolBar = mainApp.getToolBarView();

            // The checks return after the first match, and a sender that matches no control is
            // ignored.
            if (sender == menuBar.menuItemNewWindow)
            {
                this.handleCommandNewWindow();
                return;
            }


            if (sender == menuBar.menuItemNewProject || sender == toolBar.toolBarButtonNew)
            {
                this.handleCommandNewProject();
                return;
            }

            if (sender == menuBar.menuItemOpenProject || sender == toolBar.toolBarButtonOpen)
            {
                this.handleCommandOpenProject();
                return;
            }

            if (sender == menuBar.menuItemCloseProject || sender == toolBar.toolBarButtonClose)
            {
                // Passing true makes close ask about unsaved changes; `openProject` passes false
                // because its callers have already asked.
                this.handleCommandCloseProject(true);
                return;
            }

            if (sender == menuBar.menuItemSaveProject || sender == toolBar.toolBarButtonSave)
            {
                this.handleCommandSaveProject();
                return;
            }

            if (sender == menuBar.menuItemSaveProjectAs || sender == toolBar.toolBarButtonSaveAs)
            {
                // The static form takes the context and controller as arguments, so it saves
                // exactly what it is given; here that is the open project.
                FileActions.handleCommandSaveProjectAs(
                    this.mainApp.getProjectContext(),
                    this.mainApp.getParsingController(),
                    this.mainApp);
                return;
            }

            if (sender == menuBar.menuItemProjectPath1)
            {
                // The four recent-project items map to zero-based positions 0 to 3 in the
                // application context's recent list.
                this.handleCommandProjectPath(0);
                return;
            }

            if (sender == menuBar.menuItemProjectPath2)
            {
                this.handleCommandProjectPath(1);
                return;
            }

            if (sender == menuBar.menuItemProjectPath3)
            {
                this.handleCommandProjectPath(2);
                return;
            }

            if (sender == menuBar.menuItemProjectPath4)
            {
                this.handleCommandProjectPath(3);
                return;
            }

            if (sender == menuBar.menuItemExit)
            {
                FileActions.handleCommandExit(this.mainApp);
                return;
            }
        }

        /// <summary>
        /// Handles the new window command.
        /// </summary>
        public void handleCommandNewWindow()
        {
            // Starts a second process from the same executable instead of opening another window
            // in this one.
            System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath);
        }

        /// <summary>
        /// Displays the saving reminding message.
        /// </summary>
        public DialogResult remindSavingWorkingProject()
        {
            // Returns No when there is no project or it is unchanged. Callers treat No as "go on",
            // Yes as "save first and stop if that fails" and Cancel as "stop".
            if (this.mainApp.isWorkingProjectExisted() && this.mainApp.getProjectContext().isModified)
                return MessageBox.Show(
                    this.mainApp,
                    MSG_REMIND_SAVING,
                    "Internet Spider Download",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Exclamation);

            return DialogResult.No; // no message box pops up
        }

        /// <summary>
        /// Handles the command close working project.
        /// </summary>
        /// <param name="shouldRemindSave">
        /// A boolean indicating whether the program should display the reminding saving message.
        /// </param>
        public void handleCommandCloseProject(bool shouldRemindSave)
        {
            if (shouldRemindSave)
            {
                DialogResult res = this.remindSavingWorkingProject();
                // A Yes answer whose save fails stops the close, for example when the user cancels
                // the Save As dialog, so unsaved work is not discarded.
                if (res == DialogResult.Yes && !this.handleCommandSaveProject())
                    return;
                else if (res == DialogResult.Cancel)
                    return;
            }

            this.mainApp.displayStatusMsg("Closing project, please wait...");

            // Passing null for all three contexts removes the open project from the main window
            // and its views.
            this.mainApp.updateContexts(null, null, null);

            this.mainApp.getWebBrowser().gotoDefaultPage();
        }

        /// <summary>
        /// Handles the command open project located in the recent project path list.
        /// </summary>
        /// <param name="pathIndex">The project path index.</param>
        public void handleCommandProjectPath(int pathIndex)
        {
            // Let users know a new project will be opened before ready.
            DialogResult res = this.remindSavingWorkingProject();
            if (res == DialogResult.Yes && !this.handleCommandSaveProject())
            {
                return;
            }
            else if (res == DialogResult.Cancel)
            {
                return;
            }

            // The running project is stopped here before `openProject`, whose internal close does
            // not stop it.
            string projectPath = this.mainApp.getApplicationContext().getRecentProject(pathIndex);
            this.mainApp.stopCurrentRunningProject();
            this.openProject(projectPath);
        }

        /// <summary>
        /// Handles the command open project denoted by path.
        /// </summary>
        /// <param name="projectPath">The project path to open.</param>
        /// <param name="shouldRemindSave">
        /// A boolean indicating whether the program should display the reminding saving message.
        /// </param>
        /// <returns>
        /// Returns a boolean indicates whether it succeeded or not.
        /// </returns>
        public bool handleCommandOpenProject(string projectPath, bool shouldRemindSave)
        {
            // Callers that have already asked pass false, as the dialog-based overload does after
            // the user picks a file.
            if (shouldRemindSave)
            {
                DialogResult res = this.remindSavingWorkingProject();
                if (res == DialogResult.Yes && !this.handleCommandSaveProject())
                {
                    return false;
                }
                else if (res == DialogResult.Cancel)
                {
                    return false;
                }
            }

            // `openProject` also shows the project info and sets the browser address; this repeats
            // both from the project context now installed in the main window.
            if (this.openProject(projectPath))
            {
                this.mainApp.viewProjectInfo();
                this.mainApp.setBrowserAddress(this.mainApp.getProjectContext().preferences.savePreference.getSaveDirectory());
                return true;
            }

            return false;
        }

        /// <summary>
        /// Handles the command open project.
        /// </summary>
        public void handleCommandOpenProject()
        {
            // Let users know a new project will be opened before ready.
            DialogResult res = this.remindSavingWorkingProject();
            if (res == DialogResult.Yes && !this.handleCommandSaveProject())
            {
                return;
            }
            else if (res == DialogResult.Cancel)
            {
                return;
            }


            // The dialog offers existing files only, since `CheckFileExists` and `CheckPathExists`
            // make it reject names that are not on disk.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DefaultExt = DEFAULT_PROJECT_FILE_EXTENSION;
            openFileDialog.Filter = getFileDialogFilterStr();
            openFileDialog.FilterIndex = 2;
            string initialDirectory = this.DEFAULT_PROJECT_FILE_SAVE_DIRECTORY;
            // Creates the default project folder so the dialog can start in it; if the folder
            // already exists this does nothing.
            System.IO.Directory.CreateDirectory(initialDirectory);
            openFileDialog.InitialDirectory = initialDirectory;
            // `RestoreDirectory` puts the process's current directory back after the dialog
            // closes, so browsing does not change it.
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Title = "Open Project";

            // `res` is reused; the save reminder has already been handled above.
            res = openFileDialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                // False, because the reminder was already shown before the dialog opened.
                this.handleCommandOpenProject(openFileDialog.FileName, false);
            }
        }

        /// <summary>
        /// Encrypts the contexts AND the webAuthentication and projectAuthentication data.
        /// </summary>
        /// <param name="projectContext">The current project context.</param>
        private static void encryptCurrentContextAuthenticationData(ProjectContext projectContext)
        {
            // Each credential is encrypted only when its flag says it is not, so calling this
            // twice does not encrypt twice. `preferences` and `privacyPreference` are dereferenced
            // without checks, so they must be present.
            if (projectContext == null)
                return;

            if (projectContext.webAuthentication != null && !projectContext.webAuthentication.getIsEncrypted())
                projectContext.webAuthentication.encrypt();

            if (projectContext.preferences.privacyPreference.projectAuthentication != null &&
                    !projectContext.preferences.privacyPreference.projectAuthentication.getIsEncrypted())
                projectContext.preferences.privacyPreference.projectAuthentication.encrypt();
        }

        /// <summary>
        /// Decrypts the contexts AND the webAuthentication and projectAuthentication data.
        /// </summary>
        /// <param name="projectContext">The current project context.</param>
        private static void decryptCurrentContextAuthenticationData(ProjectContext projectContext)
        {
            // Mirror of the encrypt step and guarded the same way, so it is harmless on
            // credentials that were never encrypted, as in the save failure path.
            if (projectContext == null)
                return;

            if (projectContext.webAuthentication != null && projectContext.webAuthentication.getIsEncrypted())
                projectContext.webAuthentication.decrypt();

            if (projectContext.preferences.privacyPreference.projectAuthentication != null &&
                    projectContext.preferences.privacyPreference.projectAuthentication.getIsEncrypted())
                projectContext.preferences.privacyPreference.projectAuthentication.decrypt();
        }

        /// <summary>
        /// Actions to perform before the opening of a project.
        /// </summary>
        /// <returns>Returns a boolean to indicate whether or not the project can 
        /// continuing to be open.</returns>
        protected bool preOpenProject(ProjectContext cc)
        {
            // A null project authentication means the project has no password and opening goes on.
            // Otherwise only an OK result from the modal form lets it continue.
            Authentication authentication = cc.preferences.privacyPreference.projectAuthentication;

            if (authentication == null)
                return true;

            // The form receives the authentication object as it was read from the file, before
            // `postOpenProject` decrypts it; `using` disposes the form after the dialog closes.
            using (ProjectAuthenticationForm pf = new ProjectAuthenticationForm(authentication))
                if (pf.ShowDialog(this.mainApp) == DialogResult.OK)
                    return true;

            return false;
        }

        /// <summary>
        /// Actions to perform after the opening of a project.
        /// </summary>
        protected void postOpenProject(ProjectContext cc)
        {
            // Decryption runs first, so the credentials are readable even when there is no saved
            // tree to rebuild.
            FileActions.decryptCurrentContextAuthenticationData(cc);

            // The saved tree is a list of levels, each an `ArrayList` of saved objects. Level 0
            // holds the roots; in level n, `parentIndex` is a position in level n-1. Example:
            // level 0 [A, B] and level 1 [(1, C)] make C a child of B.
            if (cc.linkStructureTreeSave == null || cc.linkStructureTreeSave.Count < 1)
                return;

            TreeNodeCollection treeNodeCollection = this.mainApp.getLinkStructureTree().Nodes;
            // Existing nodes are removed so the rebuilt tree replaces the current one.
            treeNodeCollection.Clear();

            foreach (LinkStructureTreeSavedObject lso in (System.Collections.ArrayList)cc.linkStructureTreeSave[0])
            {
                // Root nodes always use image 0; deeper nodes take their image from the job's
                // state below.
                TreeNode treeNode = new TreeNode(lso.job.url, 0, 0);
                treeNode.Tag = lso.job;
                // The back-link from job to node is what lets the next level find its parent
                // through `job.treeNode`.
                lso.job.treeNode = treeNode;
                treeNodeCollection.Add(treeNode);
            }

            // Starts at 1 because level 0 was added as roots above; each level's nodes must exist
            // before the following level is read.
            for (int n = 1; n < cc.linkStructureTreeSave.Count; n++)
            {

                foreach (LinkStructureTreeSavedObject lso in (System.Collections.ArrayList)cc.linkStructureTreeSave[n])
                {

                    int imgIndex = this.mainApp.getJobImageIndex(lso.job);

                    TreeNode treeNode = new TreeNode(
                                 lso.job.url,
                                 imgIndex,
                                 imgIndex);

                    treeNode.Tag = lso.job;
                    lso.job.treeNode = treeNode;

                    ((LinkStructureTreeSavedObject)
                     ((System.Collections.ArrayList)cc.linkStructureTreeSave[n - 1])[lso.parentIndex])
                     .job.treeNode.Nodes.Add(treeNode);
                }

            }

            // The levels exist only for the file. Once the tree is rebuilt they are dropped, and
            // `preSaveProject` recreates them from the on-screen tree at the next save.
            cc.linkStructureTreeSave.Clear();
            cc.linkStructureTreeSave = null;
        }

        /// <summary>
        /// Opens a project archive file.
        /// </summary>
        /// <param name="path">The absolute path of the project save file.</param>
        /// <returns>Returns a boolean indicating whether the project was successfully
        /// opened.</returns>
        protected bool openProject(string path)
        {
            // A null path fails quietly, with no message, and leaves the current project
            // untouched.
            if (path == null)
                return false;

            try
            {
                // The current project is closed before the file is read, so a file that fails to
                // load or is refused at the password form leaves no project open.
                this.handleCommandCloseProject(false);
                this.mainApp.displayStatusMsg("Opening project, please wait...");

                // Any failure while reading, or while casting the result to `ProjectContext`,
                // lands in the catch below and shows `MSG_ERROR_OPEN`.
                object res = Serialization.deserialize(
                    path,
                    "001",
                    this.mainApp.ProductVersion,
                    false,
                    true);

                ProjectContext cc = (ProjectContext)res;

                // A refused password ends the open with a status message only, with no message
                // box.
                if (!this.preOpenProject(cc))
                {
                    this.mainApp.displayStatusMsg("Unable to open the file.");
                    return false;
                }

                postOpenProject(cc);

                // The rebuilt tree and decrypted credentials are not user edits, so the project
                // starts unmodified; storing the path lets a later Save write back to the same
                // file.
                cc.isModified = false;
                cc.saveFilePath = path;
                // No engine runs yet; the flags saved with a completed project would end the next
                // run at the first statistics tick, before any retried job is fetched.
                cc.parsingStatus = false;
                cc.downloadStatus = false;

                // auto-run when project opened setting
                if (this.mainApp.getApplicationContext().generalOptions.autoRunOpenedProject)
                {
                    // The state is set before `updateContexts` installs the context, so the main
                    // window receives it with the project.
                    cc.currentState = 0;
                }
                else
                {
                    cc.currentState = -1;
                }

                // The path enters the recent list only after the password check has passed.
                mainApp.getApplicationContext().addRecentProject(path);

                this.mainApp.updateContexts(cc, null, null);

                this.mainApp.viewProjectInfo();

                // create save directory
                string saveDir = cc.getPreferences().savePreference.getSaveDirectory();
                // The save folder is created if missing so the browser address set below points at
                // an existing directory.
                if (!System.IO.Directory.Exists(saveDir))
                {
                    System.IO.Directory.CreateDirectory(saveDir);
                }

                this.mainApp.setBrowserAddress(saveDir);
            }
            catch (Exception)
            {
                this.mainApp.displayStatusMsg("Unable to open the file.");
                MessageBox.Show(
                    this.mainApp,
                    MSG_ERROR_OPEN + "\n\n",
                    "Internet Spider Download");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles the command new project.
        /// </summary>
        public void handleCommandNewProject()
        {
            // The wizard runs modally and is disposed when it closes; creating the project is left
            // to the form.
            using (NewProjectCreatorForm frm = new NewProjectCreatorForm(this.mainApp))
                frm.ShowDialog(this.mainApp);
        }

        /// <summary>
        /// Handles the command save as.
        /// </summary>
        public static bool handleCommandSaveProjectAs(
            ProjectContext projectContext,
            ParsingController parsingController,
            InternetSpiderDownload mainApp)
        {
            ApplicationContext applicationContext = mainApp.getApplicationContext();

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AddExtension = true;
            saveFileDialog.CreatePrompt = false;
            saveFileDialog.DefaultExt = DEFAULT_PROJECT_FILE_EXTENSION;
            saveFileDialog.Filter = getFileDialogFilterStr();
            saveFileDialog.FilterIndex = 2;
            // Starts the dialog at the project's current file, which may be null for a project
            // that has never been saved.
            saveFileDialog.FileName = projectContext.saveFilePath;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Save Project";

            DialogResult dlr = saveFileDialog.ShowDialog();

            // `saveProject` runs only on OK. Cancel returns false, which close and open callers
            // treat as a failed save and stop.
            return (dlr == DialogResult.OK) && saveProject(
                                saveFileDialog.FileName,
                                projectContext,
                                parsingController,
                                mainApp);

        }

        /// <summary>
        /// Actions to perform before the saving of a project.
        /// </summary>
        protected static void preSaveProject(
                ProjectContext projectContext,
                ParsingController parsingController,
                InternetSpiderDownload mainApp)
        {
            // Encryption comes first so the serialized context holds encrypted credentials;
            // `saveProject` decrypts them again after writing.
            if (projectContext == null)
                return;

            // encrypt before saving
            FileActions.encryptCurrentContextAuthenticationData(projectContext);

            TreeNodeCollection treeNodeCollection = mainApp.getLinkStructureTree().Nodes;

            // The tree on screen is the open project's; a project saved while another is open,
            // such as a new one from the wizard, keeps its own.
            if (projectContext == mainApp.getProjectContext() && treeNodeCollection.Count > 0)
            {
                // Level 0 holds every root node in on-screen order; for roots the index passed is
                // simply the position.
                System.Collections.ArrayList levelPrevious =
                                        new System.Collections.ArrayList();
                for (int i = 0; i < treeNodeCollection.Count; i++)
                {

                    JobType root = (JobType)treeNodeCollection[i].Tag;
                    LinkStructureTreeSavedObject rootNode =
                                        new LinkStructureTreeSavedObject(i, root);
                    levelPrevious.Add(rootNode);
                }

                // An existing level list is cleared and reused, so levels from an earlier save are
                // never appended to.
                if (projectContext.linkStructureTreeSave == null)
                {
                    projectContext.linkStructureTreeSave = new System.Collections.ArrayList();
                }
                else
                {
                    projectContext.linkStructureTreeSave.Clear();
                }

                projectContext.linkStructureTreeSave.Add(levelPrevious);

                // Breadth-first walk: each pass collects the children of every node in the
                // previous level and records the parent's position `i` in that level. This is the
                // `parentIndex` that `postOpenProject` reads. Example: roots [A, B] with B having
                // C and D give level 1 [(1, C), (1, D)].
                while (true)
                {

                    System.Collections.ArrayList levelCurrent =
                                        new System.Collections.ArrayList();

                    for (int i = 0; i < levelPrevious.Count; i++)
                    {

                        TreeNode parent =
                                  ((LinkStructureTreeSavedObject)
                                   levelPrevious[i]).job.treeNode;

                        // A job with no tree node adds no children, but it still keeps its
                        // position in `levelPrevious`, so the indices of later parents stay
                        // correct.
                        if (parent == null)
                        {
                            continue;
                        }

                        foreach (TreeNode node in parent.Nodes)
                        {
                            LinkStructureTreeSavedObject nodeSave =
                                            new LinkStructureTreeSavedObject(
                                                    i,
                                                    (JobType)node.Tag);
                            levelCurrent.Add(nodeSave);
                        }
                    }

                    // The walk ends at the first level with no children, so an empty level is
                    // never stored.
                    if (levelCurrent.Count == 0)
                        break;

                    projectContext.linkStructureTreeSave.Add(levelCurrent);

                    // The level just built becomes the parent level for the next pass.
                    levelPrevious = levelCurrent;
                }  //end while(true)

            }
        }

        /// <summary>
        /// Saves a project to 'path'.
        /// </summary>
        /// <param name="path">The absolute path of the project save file.</param>
        /// <param name="projectContext">The project context.</param>
        /// <param name="parsingController">The parsing controller.</param>
        /// <param name="mainApp">The main application.</param>
        /// <returns>Returns a boolean indicating whether the 
        /// project is successfully saved.</returns>
        public static bool saveProject(
                string path,
                ProjectContext projectContext,
                ParsingController parsingController,
                InternetSpiderDownload mainApp)
        {
            // A null path or context fails quietly, with no message and without touching the file.
            if (path == null ||
                projectContext == null)
                return false;

            ApplicationContext applicationContext = mainApp.getApplicationContext();

            string bakPath = null;
            bool shouldResumeAfterSaving = false;

            try
            {
                string prevMsg = mainApp.getStatusMsg();
                mainApp.displayStatusMsg("Saving project, please wait...");

                // An existing file is moved to a unique backup name before writing, so a failed
                // write can be rolled back; the backup is deleted only after serialization
                // succeeds.
                if (System.IO.File.Exists(path))
                {
                    bakPath = Downloader.getUniqueFileNameUniversal(path);
                    System.IO.File.Move(path, bakPath);
                }

                // A running project is switched to state 1 and passed through `updateContexts`
                // before the tree is flattened; `shouldResumeAfterSaving` records that state 2
                // must be restored on both success and failure.
                if (projectContext.isRunning())
                {
                    projectContext.currentState = 1;
                    mainApp.updateContexts(projectContext,
                                            parsingController,
                                            mainApp.getDownloadController());
                    shouldResumeAfterSaving = true;

                    // update status message
                    mainApp.displayStatusMsg("Saving project, please wait...");
                }

                // Must run before `serialize`: it encrypts the credentials and builds the tree
                // levels that are written into the file.
                preSaveProject(projectContext, parsingController, mainApp);

                // The path is added to the recent list before writing, so it stays listed even if
                // the write then fails.
                applicationContext.addRecentProject(path);
                Serialization.serialize(path,
                                                projectContext,
                                                "001",
                                                mainApp.ProductVersion);

                // delete old file if save succeeded
                if (bakPath != null)
                {
                    System.IO.File.Delete(bakPath);
                }

                // The flattened levels were needed only for writing and are dropped so the context
                // does not hold them.
                if (projectContext.linkStructureTreeSave != null)
                {
                    projectContext.linkStructureTreeSave.Clear();
                    projectContext.linkStructureTreeSave = null;
                }

                projectContext.isModified = false;
                projectContext.saveFilePath = path;

                // The in-memory context goes back to readable credentials for the rest of the
                // session.
                FileActions.decryptCurrentContextAuthenticationData(projectContext);


                if (shouldResumeAfterSaving)
                {
                    projectContext.currentState = 2;
                    mainApp.updateContexts(projectContext,
                                            parsingController,
                                            mainApp.getDownloadController());
                    // A project that resumes running counts as unsaved again right after the save,
                    // so the next close or exit asks about saving.
                    projectContext.isModified = true;
                }

                // The recent projects and the Save commands follow the save.
                mainApp.getMenuBarView().updateContexts(null, null, null);
                mainApp.getToolBarView().updateContexts(null, null, null);
                // Restores the status text captured before the save began.
                mainApp.displayStatusMsg(prevMsg);
            }
            catch (Exception ex)
            {
                // Rollback deletes the possibly partial file and moves the backup back. If that
                // fails, an extra message box reports it, and the general error box below still
                // appears.
                if (bakPath != null)
                {
                    // delete possibly partially completed file
                    // and roll back to bak file
                    try
                    {
                        System.IO.File.Delete(path);
                        System.IO.File.Move(bakPath, path);
                    }
                    catch (Exception ignored)
                    {
                        MessageBox.Show(
                            mainApp,
                            "Unable to save the file!\n\n" + ignored.Message,
                            "Internet Spider Download");
                    }
                }

                MessageBox.Show(
                        mainApp,
                        MSG_ERROR_SAVE + "\n\n" + ex.Message + ex.StackTrace,
                        "Internet Spider Download");

                // The project goes on as it was before the save: readable credentials, and
                // running again if it was paused for the save.
                FileActions.decryptCurrentContextAuthenticationData(projectContext);
                if (shouldResumeAfterSaving)
                {
                    // Resumes the project as on success, but `isModified` is left as it was before
                    // the save.
                    projectContext.currentState = 2;
                    mainApp.updateContexts(projectContext,
                                            parsingController,
                                            mainApp.getDownloadController());
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles the command save.
        /// </summary>
        /// <returns>Returns a boolean indicating whether the project is saved.</returns>
        public bool handleCommandSaveProject()
        {
            // A null, empty or whitespace-only path means the project has never been saved, so the
            // Save As dialog picks one.
            string path = this.mainApp.getProjectContext().saveFilePath;
            if (path == null || path.Trim().Equals(""))
            {
                // saved as
                return FileActions.handleCommandSaveProjectAs(
                    this.mainApp.getProjectContext(),
                    this.mainApp.getParsingController(),
                    this.mainApp);
            }


            // An existing path is overwritten through `saveProject`'s backup-and-rollback sequence
            // without asking the user.
            return FileActions.saveProject(path,
                          this.mainApp.getProjectContext(),
                          this.mainApp.getParsingController(),
                          this.mainApp);
        }

        /// <summary>
        /// Handles the command exit.
        /// </summary>
        public static void handleCommandExit(InternetSpiderDownload mainApp)
        {
            // Under Mono, Application.Exit below closes the window, whose Closing handler comes
            // back here.
            if (isExiting)
                return;
            // The flag is set before any dialog, so a re-entrant call during the rest of the exit
            // returns at once.
            isExiting = true;

            ApplicationContext applicationContext = mainApp.getApplicationContext();

            ProjectContext projectContext = mainApp.getProjectContext();
            ParsingController parsingController = mainApp.getParsingController();
            DownloadController downloadController = mainApp.getDownloadController();

            // tell users to save since they explicitly hit Exit button
            if (projectContext != null && projectContext.isModified)
            {
                DialogResult res = MessageBox.Show(
                    mainApp,
                    MSG_REMIND_SAVING,
                    "Internet Spider Download",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation);
                if (res == DialogResult.Yes)
                {
                    // The method is static, so it reaches an instance handler through the menu
                    // bar's `FileActions`.
                    mainApp.getMenuBarView().getFileActions().handleCommandSaveProject();
                }
            }

            // The project is stopped only after the save question, so a save can still pause and
            // resume it.
            mainApp.stopCurrentRunningProject();

            // The window position, size and state are copied into the application context and
            // saved with it, for use at the next start.
            applicationContext.windowPosition = mainApp.Location;
            applicationContext.windowSize = mainApp.Size;
            applicationContext.windowState = mainApp.WindowState;

            mainApp.saveApplicationContext(applicationContext);

            // Runs last, after the application context has been written.
            System.Windows.Forms.Application.Exit();
        }

    }
}
