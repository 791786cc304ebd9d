using Velrinia.Application.InternetSpiderDownload.UserInterface.View;
using Velrinia.WebSpider;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Controller
{

	public class ProjectActions : IActionListener
  {

    protected InternetSpiderDownload mainApp;

    public ProjectActions(InternetSpiderDownload mainApp)
    {
      this.mainApp = mainApp;
    }//end constructor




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
      if (pc.currentState == ProjectContext.STATUS_TABLE.PAUSED)
      {
        pc.currentState = ProjectContext.STATUS_TABLE.RESUME;
      }
      else if (pc.currentState == ProjectContext.STATUS_TABLE.QUEUING)
      {
        pc.currentState = ProjectContext.STATUS_TABLE.READY;
      }
      else if (pc.currentState == ProjectContext.STATUS_TABLE.STOPPED) 
      {
        pc.currentState = ProjectContext.STATUS_TABLE.RESTART;
      }
      else if (pc.currentState == ProjectContext.STATUS_TABLE.COMPLETED)
      {
        pc.setParsingStatus(false);
        pc.setDownloadStatus(false);
        pc.currentState = ProjectContext.STATUS_TABLE.READY;
      }
      else 
      {
        return;
      }//end else

      mainApp.updateContexts(mainApp.getProjectContext(), mainApp.getParsingController(), mainApp.getDownloadController());

    }//end handleCommandRun()




    public static void handleCommandPause(InternetSpiderDownload mainApp) 
    {
      //no project in context, no action
      if (mainApp.getProjectContext() == null) 
      {
        return;
      }//end if

      mainApp.getProjectContext().currentState = ProjectContext.STATUS_TABLE.PAUSED;
      mainApp.updateContexts(mainApp.getProjectContext(), mainApp.getParsingController(), mainApp.getDownloadController());

    }//end handleCommandPause()



    public static void handleCommandStop(InternetSpiderDownload mainApp) 
    {
      //no project in context, no action
      if (mainApp.getProjectContext() == null) 
      {
        return;
      }//end if

      mainApp.getProjectContext().currentState = ProjectContext.STATUS_TABLE.STOPPED;
      mainApp.updateContexts(mainApp.getProjectContext(), mainApp.getParsingController(), mainApp.getDownloadController());

    }//end handleCommandStop()




    public static void handleCommandRestart(InternetSpiderDownload mainApp) 
    {
      //no project in context, no action
      if (mainApp.getProjectContext() == null) 
      {
        return;
      }//end if

      mainApp.getProjectContext().currentState = ProjectContext.STATUS_TABLE.RESTART;
      mainApp.updateContexts(mainApp.getProjectContext(), mainApp.getParsingController(), mainApp.getDownloadController());

    }//end handleCommandRestart()




    public static void handleCommandRestartAll(InternetSpiderDownload mainApp) 
    {
      //no project in context, no action
      if (mainApp.getProjectContext() == null)      
      {
        return;
      }//end if

      mainApp.getProjectContext().currentState = ProjectContext.STATUS_TABLE.RESTART_ALL;
      mainApp.updateContexts(mainApp.getProjectContext(), mainApp.getParsingController(), mainApp.getDownloadController());

    }//end handleCommandRestartAll()






    public static void handleCommandPageQueued(InternetSpiderDownload mainApp) 
    {

      JobQueuedForm jqf = new JobQueuedForm(mainApp, JobQueuedForm.JOB_TYPE_PAGE, mainApp.getProjectContext());
      jqf.ShowDialog(mainApp);

    }//end handleCommandPageQueued()




    public static void handleCommandDownloadQueued(InternetSpiderDownload mainApp)
    {

      JobQueuedForm jqf = new JobQueuedForm(mainApp, JobQueuedForm.JOB_TYPE_DOWNLOAD, mainApp.getProjectContext());
      jqf.ShowDialog(mainApp);

    }//end handleCommandDownloadQueued()




    public static void handleCommandProperties(InternetSpiderDownload mainApp)
    {
      NewProjectCreatorForm ppf = new NewProjectCreatorForm(mainApp.getProjectContext(), mainApp);
      ppf.ShowDialog(mainApp);

    }//end handleCommandProperties
    




  }//end ProjectActions
}//end namespace
