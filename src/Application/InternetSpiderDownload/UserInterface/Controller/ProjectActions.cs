/*
 * Routes project commands from the menu bar and the tool bar to static handlers that change the
 * current project's state. actionPerformed compares the sender with the matching menu item and
 * tool bar button, so either control runs the same handler, and it returns after the first match.
 * The state handlers do nothing without a project context; otherwise they set currentState and
 * pass the project context and both controllers to updateContexts on the main application. The
 * view handlers open modal dialogs owned by the main window, and other classes such as
 * StatisticsPanelUpdater call the static handlers directly.
 */
using Velrinia.Application.InternetSpiderDownload.UserInterface.View;
using Velrinia.WebSpider;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Controller
{

	public class ProjectActions : IActionListener
  {

    /// <summary>
    /// Main window that supplies the menu and tool bar views, the project context and the
    /// controllers; every handler works through it.
    /// </summary>
    protected InternetSpiderDownload mainApp;

    public ProjectActions(InternetSpiderDownload mainApp)
    {
      this.mainApp = mainApp;
    }//end constructor




    /// <summary>
    /// Senders are matched by reference, and a sender that matches none of the eight command pairs
    /// falls through with no action.
    /// </summary>
    public void actionPerformed(object sender, System.EventArgs args)
    {
      MenuBarView mbv = this.mainApp.getMenuBarView();
      ToolBarView tbv = this.mainApp.getToolBarView();

      //COMMAND::run
      if (sender == mbv.menuItemRun || sender == tbv.toolBarButtonRun) 
      {
        ProjectActions.handleCommandRun(this.mainApp);
        return;
      }//end if

      //COMMAND::pause
      if (sender == mbv.menuItemPause || sender == tbv.toolBarButtonPause) 
      {
        ProjectActions.handleCommandPause(this.mainApp);
        return;
      }//end if

      //COMMAND::stop
      if (sender == mbv.menuItemStop || sender == tbv.toolBarButtonStop) 
      {
        ProjectActions.handleCommandStop(this.mainApp);
        return;
      }//end if

      //COMMAND::restart
      if (sender == mbv.menuItemRestart || sender == tbv.toolBarButtonRestart) 
      {
        ProjectActions.handleCommandRestart(this.mainApp);
        return;
      }//end if

      //COMMAND::restart all
      if (sender == mbv.menuItemRestartAll || sender == tbv.toolBarButtonRestartAll) 
      {
        ProjectActions.handleCommandRestartAll(this.mainApp);
        return;
      }//end if

      //COMMAND::view queued pages
      if (sender == mbv.menuItemPageQueued || sender == tbv.toolBarButtonPages) 
      {
        ProjectActions.handleCommandPageQueued(this.mainApp);
        return;
      }//end if

      //COMMAND::view queued downloads
      if (sender == mbv.menuItemDownloadQueued || sender == tbv.toolBarButtonDownloads) 
      {
        ProjectActions.handleCommandDownloadQueued(this.mainApp);
        return;
      }//end if

      //COMMAND::project properties
      if (sender == mbv.menuItemProperties || sender == tbv.toolBarButtonProperties) 
      {
        ProjectActions.handleCommandProperties(this.mainApp);
        return;
      }//end if

    }//end actionPerformed





    /// <summary>
    /// Toggle Run/Resume command
    /// </summary>
    public static void handleCommandRun(InternetSpiderDownload mainApp)
    {
      //no project in context, no action
      ProjectContext pc = mainApp.getProjectContext();
      if (pc == null) 
      {
        return;
      }//end if

      //handle commands
      if (pc.currentState == ProjectContext.SUSPENDED)
      {
        pc.currentState = ProjectContext.RESUMED;
      }
      else if (pc.currentState == ProjectContext.UNSTARTED)
      {
        pc.currentState = ProjectContext.RUNNING;
      }
      else if (pc.currentState == ProjectContext.STOPPED) 
      {
        pc.currentState = ProjectContext.RESTARTED;
      }
      else if (pc.currentState == ProjectContext.COMPLETED)
      {
        // Both status setters receive false before the state returns to RUNNING; the completion
        // check in StatisticsPanelUpdater reads parsingStatus and downloadStatus together and sets
        // COMPLETED when both are true.
        pc.setParsingStatus(false);
        pc.setDownloadStatus(false);
        pc.currentState = ProjectContext.RUNNING;
      }
      else 
      {
        return;
      }//end else

      // Reached only when one of the four branches changed the state.
      mainApp.updateContexts(mainApp.getProjectContext(), mainApp.getParsingController(), mainApp.getDownloadController());

    }//end handleCommandRun()




    /// <summary>
    /// Sets SUSPENDED whatever the current state; StatisticsPanelUpdater also calls this when free
    /// disk space drops below the configured limit.
    /// </summary>
    public static void handleCommandPause(InternetSpiderDownload mainApp) 
    {
      //no project in context, no action
      if (mainApp.getProjectContext() == null) 
      {
        return;
      }//end if

      mainApp.getProjectContext().currentState = ProjectContext.SUSPENDED;
      mainApp.updateContexts(mainApp.getProjectContext(), mainApp.getParsingController(), mainApp.getDownloadController());

    }//end handleCommandPause()



    /// <summary>
    /// Sets STOPPED for any current state; a later Run turns STOPPED into RESTARTED.
    /// </summary>
    public static void handleCommandStop(InternetSpiderDownload mainApp) 
    {
      //no project in context, no action
      if (mainApp.getProjectContext() == null) 
      {
        return;
      }//end if

      mainApp.getProjectContext().currentState = ProjectContext.STOPPED;
      mainApp.updateContexts(mainApp.getProjectContext(), mainApp.getParsingController(), mainApp.getDownloadController());

    }//end handleCommandStop()




    /// <summary>
    /// Sets RESTARTED directly, the same state that Run gives a stopped project.
    /// </summary>
    public static void handleCommandRestart(InternetSpiderDownload mainApp) 
    {
      //no project in context, no action
      if (mainApp.getProjectContext() == null) 
      {
        return;
      }//end if

      mainApp.getProjectContext().currentState = ProjectContext.RESTARTED;
      mainApp.updateContexts(mainApp.getProjectContext(), mainApp.getParsingController(), mainApp.getDownloadController());

    }//end handleCommandRestart()




    /// <summary>
    /// Sets RESTARTED_ALL and hands it to updateContexts, like the other state handlers.
    /// </summary>
    public static void handleCommandRestartAll(InternetSpiderDownload mainApp) 
    {
      //no project in context, no action
      if (mainApp.getProjectContext() == null)      
      {
        return;
      }//end if

      mainApp.getProjectContext().currentState = ProjectContext.RESTARTED_ALL;
      mainApp.updateContexts(mainApp.getProjectContext(), mainApp.getParsingController(), mainApp.getDownloadController());

    }//end handleCommandRestartAll()






    public static void handleCommandPageQueued(InternetSpiderDownload mainApp) 
    {

      // Opens the queued-job list in page mode; the using block disposes the form when the modal
      // dialog closes.
      using (JobQueuedForm jqf = new JobQueuedForm(mainApp, JobQueuedForm.PAGE_JOB_TYPE, mainApp.getProjectContext()))
        jqf.ShowDialog(mainApp);

    }//end handleCommandPageQueued()




    public static void handleCommandDownloadQueued(InternetSpiderDownload mainApp)
    {

      // Same dialog as for queued pages, with DOWNLOAD_JOB_TYPE selecting the download queue.
      using (JobQueuedForm jqf = new JobQueuedForm(mainApp, JobQueuedForm.DOWNLOAD_JOB_TYPE, mainApp.getProjectContext()))
        jqf.ShowDialog(mainApp);

    }//end handleCommandDownloadQueued()




    public static void handleCommandProperties(InternetSpiderDownload mainApp)
    {
      // Opens the project creation form with the current project context, modal to the main window
      // and disposed after it closes.
      using (NewProjectCreatorForm ppf = new NewProjectCreatorForm(mainApp.getProjectContext(), mainApp))
        ppf.ShowDialog(mainApp);

    }//end handleCommandProperties
    




  }//end ProjectActions
}//end namespace
