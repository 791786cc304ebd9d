/*
 * Keeps the statistics panel current while a project runs, driven by five Windows Forms timers
 * that tick on the UI thread. The one-second timer advances elapsed time, sums the speed counters
 * of the link parser and every downloader, fills the job-count table and checks for completion.
 * Faster timers refresh the page being parsed and one row per downloader, a ten-second timer
 * pauses the project when the save drive's free space falls below a limit, and another autosaves.
 * updateRuntimeContexts caches the project context, queues, parser and downloader list these
 * handlers read, so it must run again whenever the project or controllers change; startUpdates and
 * stopUpdates switch the timers, and most handlers swallow exceptions, leaving the panel as it
 * was.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Management;

using Velrinia.WebSpider;
using Velrinia.Application.InternetSpiderDownload.UserInterface.View;
using Velrinia.Application.InternetSpiderDownload.UserInterface.Model;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Controller
{

  public class StatisticsPanelUpdater
  {

    public const string MSG_PROJECT_PAUSED_FOR_FREE_MEMORY_LIMIT = 
        "The amount of free-disk space is now less than the limit set.\n" +
        "The current project has been paused.\n\n" +
        "To continue running the project, you must cleanup the disk for more free spaces or\n" +
        "adjust the free-memory-limit settings of the program.";
    public const string MSG_PROJECT_COMPLETED_SUCCESSFULLY = "Congratulations! Your project has been successfully completed!";
    public const string MSG_PROJECT_COMPLETED = "Your project has been completed; however, no files were downloaded." +
        "\nYou may adjust the properties of this project to try again.";

    /// <summary>
    /// Timer intervals in milliseconds: 10 ms for the page being parsed, 100 ms for the downloader
    /// rows, one second for the overall figures and ten seconds for the free disk check.
    /// </summary>
    public const int PAGE_TIMER_INTERVAL = 10;
    public const int DOWNLOAD_TIMER_INTERVAL = 100;
    public const int OVERALL_STAT_TIMER_INTERVAL = 1000;
    public const int FREE_MEMORY_TIMER_INTERVAL = 10 * 1000;

    protected StatisticsPanel statisticsPanel;
    protected DataTable overallStatisticsDataTable;
    protected DataTable downloadStatisticsDataTable;

    protected ProjectContext projectContext;
    protected DownloadPreference downloadPreference;
    protected JobQueue parsingJobQueue;
    protected JobQueue downloadJobQueue;
    protected ParsingController parsingController;
    protected LinkParser linkParser;
    protected DownloadController downloadController;
    protected ArrayList downloaders;

    protected Timer timer;
    protected Timer parsingPageTimer;
    protected Timer downloadTimer;
    protected Timer autoSaveProjectTimer;
    protected Timer freeMemoryTimer;

    /// <summary>
    /// Whole seconds of elapsed time, seeded from the project's overall elapsed time and
    /// incremented once per updatePanelOverallStatistics call; it is the divisor for the average
    /// speed.
    /// </summary>
    protected int totalSeconds;
    protected JobType currentMainJob;

    protected MemoryOptions memoryOptions;
    /// <summary>
    /// WMI object for the logical disk that holds the save directory; null turns the free disk
    /// check into a no-op.
    /// </summary>
    protected ManagementObject memoryManagementObject;

    protected InternetSpiderDownload mainApplication;
    

    public StatisticsPanelUpdater(StatisticsPanel statPanel, InternetSpiderDownload mainApp)
    {
      this.statisticsPanel = statPanel;
      this.mainApplication = mainApp;
      this.overallStatisticsDataTable = statPanel.getOverallStatisticsDataTable();
      this.downloadStatisticsDataTable = statPanel.getDownloadStatisticsDataTable();
      // Contexts are cached before the timers are created, and the timers stay stopped until
      // startUpdates.
      this.updateRuntimeContexts(mainApp.getProjectContext(), mainApp.getParsingController(), mainApp.getDownloadController());
      this.initTimers();
    }//end constructor

    ~StatisticsPanelUpdater()
    {
      this.resetDefaults();
    }//end destructor



    /// <summary>
    /// Drops every cached runtime reference so the timer handlers see nulls; totalSeconds,
    /// memoryOptions and memoryManagementObject keep their values.
    /// </summary>
    protected void resetDefaults() 
    {
      this.projectContext = null;
      this.downloadPreference = null;
      this.parsingJobQueue = null;
      this.downloadJobQueue = null;
      this.parsingController = null;
      this.linkParser = null;
      this.downloadController = null;
      this.downloaders = null;
      this.currentMainJob = null;
    }//end resetDefaults()



    /// <summary>
    /// Serializes callers of this method on the updater's own monitor before refreshing the cached
    /// references.
    /// </summary>
    public void updateRuntimeContextsSafe(ProjectContext cc, ParsingController pc, DownloadController dc)
    {
      lock (this)
      {
        this.updateRuntimeContexts(cc, pc, dc);
      }//end lock
    }//end updateRuntimeContextsSafe()






    /// <summary>
    /// A null project context clears all cached references. Otherwise fields are assigned in order,
    /// and an exception part way through is swallowed, leaving earlier fields updated and later
    /// ones unchanged. Parser and downloader list become null when their controllers are null,
    /// which the one-second handler checks before reading speeds.
    /// </summary>
    protected void updateRuntimeContexts(ProjectContext cc, ParsingController pc, DownloadController dc)
    {

      try
      {

        this.projectContext = cc;

        if (cc == null)
        {
          this.resetDefaults();
          return;
        }//end if

        // Everything below, including loadMemoryContexts, reads the projectContext just assigned,
        // so this order must hold.
        this.downloadPreference = this.projectContext.preferences.downloadPreference;
        // Seeding from the stored elapsed time makes the average speed cover time already recorded
        // for the project, not just this session.
        this.totalSeconds = (int)cc.getStatisticsOverallElapsedTime().TotalSeconds;

        this.parsingJobQueue = this.projectContext.getPendingParsingJobQueue();
        this.downloadJobQueue = this.projectContext.getPendingDownloadJobQueue();

        this.parsingController = pc;
        if (this.parsingController != null)
        {
          this.linkParser = this.parsingController.getLinkParser();
        }
        else
        {
          this.linkParser = null;
        }//end else

        this.downloadController = dc;
        if (this.downloadController != null)
        {
          this.downloaders = this.downloadController.getDownloaderList();
        }
        else 
        {
          this.downloaders = null;
        }//end else

        this.currentMainJob = this.projectContext.getCurrentMainJob();

        //memory contexts
        this.loadMemoryContexts();

      }
      catch (Exception) { }


    }//end updateRuntimeContexts()





    protected void loadMemoryContexts() 
    {

      try
      {
        this.memoryOptions = this.mainApplication.getApplicationContext().memoryOptions;

        string saveDirPath = projectContext.preferences.savePreference.saveDirectory;
        // Takes the text before the first colon as the drive: "D:\Downloads" gives index 1 and
        // "D", which becomes the WMI path win32_logicaldisk.deviceid="D:". Without a colon the
        // whole path is used, and any exception, such as a null save directory, leaves
        // memoryManagementObject null.
        int firstColonIndex = saveDirPath.IndexOf(':');
        
        string driveLetter = saveDirPath.Substring(0, 
            firstColonIndex == -1 ? saveDirPath.Length : firstColonIndex);

        string winpath = "win32_logicaldisk.deviceid=\"" + driveLetter + ":\"";
        this.memoryManagementObject = new ManagementObject(winpath);
      }
      catch (Exception) 
      {
        this.memoryManagementObject = null;
      } 
    }//end loadMemoryContexts()






    /// <summary>
    /// Creates the five timers stopped, each bound to its handler; Windows Forms timers raise Tick
    /// on the UI thread, so the handlers touch the panel directly.
    /// </summary>
    protected void initTimers()
    {

      //overall statistics timer
      this.timer = new Timer();
      this.timer.Interval = OVERALL_STAT_TIMER_INTERVAL;
      this.timer.Tick += new EventHandler(this.timerActions);

      //current processing page
      this.parsingPageTimer = new Timer();
      this.parsingPageTimer.Interval = PAGE_TIMER_INTERVAL;
      this.parsingPageTimer.Tick += new EventHandler(this.parsingPageTimerActions);

      //downloader agents
      this.downloadTimer = new Timer();
      this.downloadTimer.Interval = DOWNLOAD_TIMER_INTERVAL;
      this.downloadTimer.Tick += new EventHandler(this.downloadTimerActions);

      //autosave project
      this.autoSaveProjectTimer = new Timer();
      // The autosave interval is read from settings once here; autoSaveProjectInterval changes it
      // later.
      this.autoSaveProjectTimer.Interval = StatisticsPanelUpdater.minuteToMillisecond(
        this.mainApplication.getApplicationContext().generalOptions.autoSaveProjectMinutes);
      this.autoSaveProjectTimer.Tick += new EventHandler(this.autoSaveProjectTimerActions);

      //free memory checking
      this.freeMemoryTimer = new Timer();
      this.freeMemoryTimer.Interval = FREE_MEMORY_TIMER_INTERVAL;
      this.freeMemoryTimer.Tick += new EventHandler(this.freeMemoryTimerActions);

    }//end initTimers()





    /// <summary>
    /// Converts minutes to milliseconds: 2 minutes gives 60 * 1000 * 2 = 120000.
    /// </summary>
    public static int minuteToMillisecond(uint minutes) 
    {
      return 60 * 1000 * (int)minutes;
    }//end minuteToMillisecond()





    /// <summary>
    /// Starts the autosave timer only when autosave is wanted and the project is running, and stops
    /// it otherwise; isRunning is read only when enabled is true, so a disabling call works without
    /// a project context.
    /// </summary>
    public void autoSaveProjectEnabled(bool enabled)
    {
      if (enabled && this.projectContext.isRunning())
      {
        this.autoSaveProjectTimer.Start();
      }
      else 
      {
        this.autoSaveProjectTimer.Stop();
      }//end else
    }//end autoSaveProjectEnabled()






    public void autoSaveProjectInterval(uint minutes)
    {
      this.autoSaveProjectTimer.Interval = StatisticsPanelUpdater.minuteToMillisecond(minutes);
    }//end autoSaveProjectInterval()




    protected void freeMemoryTimerActions(object sender, EventArgs args) 
    {
      if (this.memoryManagementObject == null)
      {
        return;
      }//end if

      //check remaining free disk space
      this.memoryManagementObject.Get();
      // Get refreshes the WMI properties first, so FreeSpace, in bytes, is current on each tick
      // before it is compared with freeDiskSpaceLimitBytes.
      UInt64 remainingFreeDiskCapacity = (UInt64) 
          this.memoryManagementObject.Properties["FreeSpace"].Value;

      //inform user of low disk space
      if (remainingFreeDiskCapacity < this.memoryOptions.freeDiskSpaceLimitBytes)
      {
        // Pauses through the same handler as the Pause command, so the state change happens before
        // the modal warning blocks this handler.
        ProjectActions.handleCommandPause(this.mainApplication);

        MessageBox.Show(this.mainApplication, MSG_PROJECT_PAUSED_FOR_FREE_MEMORY_LIMIT, "Internet Spider Download", 
              MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }//end if

    }//end freeMemoryTimerActions()





    protected void autoSaveProjectTimerActions(object sender, EventArgs args)
    {
      // Shows a waiting status, saves through the File menu's save handler, then reports the
      // elapsed time at which the save happened.
      mainApplication.displayStatusMsg("Autosaving project, please wait...");
      mainApplication.getMenuBarView().getFileActions().handleCommandSaveProject();
      mainApplication.displayStatusMsg(Messages.ProjectStatus.getAutoSavedStatus(
          projectContext.getStatisticsOverallElapsedTime().ToString()));
    }//end autoSaveProjectTimerActions()




    protected void parsingPageTimerActions(object sender, EventArgs args)
    {

      // Progress is currentBytes as a percentage of totalBytes: 512 of 2048 bytes gives 25. A null
      // parser or current job throws, and the catch leaves the panel unchanged.
      try
      {
        this.statisticsPanel.setParsingPageURL(this.linkParser.currentJob.url);
        this.statisticsPanel.setParsingPageDepth(this.linkParser.currentJob.level);
        this.statisticsPanel.setParsingPageSize(this.linkParser.totalBytes);
        this.statisticsPanel.setParsingPageBytes(this.linkParser.currentBytes);
        this.statisticsPanel.setParsingPageProgressValue((int)(this.linkParser.currentBytes * 100.0 / this.linkParser.totalBytes));
      }
      catch (Exception) { }

    }//end parsingPageTimerActions()







    /// <summary>
    /// dN is the wanted change in downloader count: +2 issues CREATE_DOWNLOADER twice, while -2
    /// runs i = -2 and -1 and issues DESTROY_DOWNLOADER twice. The status message shown before the
    /// change is restored afterwards.
    /// </summary>
    public void handleConnectionNumberChanged(int dN)
    {
      string currentMsg = this.mainApplication.getStatusMsg();
      this.mainApplication.displayStatusMsg("Updating connections, please wait...");

      if (dN > 0) 
      {
        for (int i = 0; i < dN; ++i)
        {
          this.downloadController.exec(DownloadController.COMMAND.CREATE_DOWNLOADER);
        }//end for
      }
      else
      {
        for (int i = dN; i < 0; ++i)
        {
          this.downloadController.exec(DownloadController.COMMAND.DESTROY_DOWNLOADER);
        }//end for
      }//end else

      this.mainApplication.displayStatusMsg(currentMsg);
    }//end handleConnectionNumberChanged()






    protected void downloadTimerActions(object sender, EventArgs args) 
    {

      try
      {

        this.downloadStatisticsDataTable.BeginInit();

        //handle connection number change
        int newConnectionNumber = this.downloadPreference.connectionNumber - this.downloaders.Count;
        // The difference is the preferred connection count minus the live downloaders: a
        // preference of 5 with 3 downloaders gives +2.
        if (newConnectionNumber != 0) 
        {
          this.handleConnectionNumberChanged(newConnectionNumber);
        }//end if

        // Rows are matched to downloaders by index, so the table needs at least as many rows as
        // downloaders; otherwise the access throws and the catch ends this tick. Columns hold the
        // label or URL, depth, total bytes, current bytes and percentage.
        for (int i = 0; i < this.downloaders.Count; ++i)
        {
          Downloader downloader = (Downloader)this.downloaders[i];
          this.downloadStatisticsDataTable.Rows[i][0] = "Connection: " + (i + 1);

          JobType currentJob = downloader.currentJob;
          if (currentJob == null)
          {
            // An idle downloader shows only its connection label, with the other columns cleared.
            this.downloadStatisticsDataTable.Rows[i][1] = "";
            this.downloadStatisticsDataTable.Rows[i][2] = "";
            this.downloadStatisticsDataTable.Rows[i][3] = "";
            this.downloadStatisticsDataTable.Rows[i][4] = "";
            continue;
          }//end if

          this.downloadStatisticsDataTable.Rows[i][0] = currentJob.url;
          this.downloadStatisticsDataTable.Rows[i][1] = currentJob.level;
          this.downloadStatisticsDataTable.Rows[i][3] = downloader.currentBytes;

          // A totalBytes of -1 shows "?" for size and percentage; a total of 0 shows 100 %, and
          // otherwise 300 of 1200 bytes shows 25 %.
          if (downloader.totalBytes == -1) 
          {
            this.downloadStatisticsDataTable.Rows[i][2] = "?";
            this.downloadStatisticsDataTable.Rows[i][4] = "? %";
          }
          else 
          {
            this.downloadStatisticsDataTable.Rows[i][2] = downloader.totalBytes;
            this.downloadStatisticsDataTable.Rows[i][4] = "" + (downloader.totalBytes == 0 ? 100 : (int)(downloader.currentBytes * 100.0 / downloader.totalBytes)) + " %";
          }//end else
        }//end for

        this.downloadStatisticsDataTable.EndInit();

      }
      catch (Exception) { }

    }//end downloadTimerActions()






    /// <summary>
    /// Returns early when the current main job has no statistics; otherwise runs the same update as
    /// the one-second tick, which also adds a second to the elapsed time.
    /// </summary>
    public void displayProjectStatistics()
    {

      if (this.projectContext.getCurrentMainJobStatistics() == null)
      {
        return;
      }//end if

      this.updatePanelOverallStatistics();

    }//end




    
    protected void updateOverallStatisticsJobsAndSizes()
    {

      try 
      {

        // Rows 0 to 3 hold pending, completed, failed and their sum; column 0 counts parsing jobs
        // and column 1 download jobs. 4 pending, 10 completed and 1 failed parsing jobs give 15 in
        // row 3.
        int pendingParsingCount, completedParsingCount, failedParsingCount;
        int pendingDownloadCount, completedDownloadCount, failedDownloadCount;

        this.overallStatisticsDataTable.Rows[0][0] = pendingParsingCount = 
            this.projectContext.pendingParsingJobQueue.count();
        this.overallStatisticsDataTable.Rows[1][0] = completedParsingCount = 
            this.projectContext.completedParsingJobs.count();
        this.overallStatisticsDataTable.Rows[2][0] = failedParsingCount = 
            this.projectContext.failedParsingJobs.count();
        this.overallStatisticsDataTable.Rows[3][0] = 
            pendingParsingCount + completedParsingCount + failedParsingCount;

        this.overallStatisticsDataTable.Rows[0][1] = pendingDownloadCount = 
            this.projectContext.pendingDownloadJobQueue.count();
        this.overallStatisticsDataTable.Rows[1][1] = completedDownloadCount = 
            this.projectContext.completedDownloadJobs.count();
        this.overallStatisticsDataTable.Rows[2][1] = failedDownloadCount = 
            this.projectContext.failedDownloadJobs.count();
        this.overallStatisticsDataTable.Rows[3][1] = 
            pendingDownloadCount + completedDownloadCount + failedDownloadCount;


        long downloadedSize = this.projectContext.getStatisticsOverallDownloadedSizeByte();
        long parsedSize = this.projectContext.getStatisticsOverallParsedSizeByte();


        this.statisticsPanel.setOverallPageSize(parsedSize);
        this.statisticsPanel.setOverallDownloadSize(downloadedSize);
        this.statisticsPanel.setOverallTotalSize(parsedSize + downloadedSize);

      }
      catch (Exception) { }

    }//end updateOverallStatisticsJobsAndSizes()





    protected void checkProjectCompletion()
    {

      // Completion needs parsingStatus and downloadStatus both true;
      // ProjectActions.handleCommandRun passes false to both status setters when a completed
      // project is run again.
      if (this.projectContext.parsingStatus && this.projectContext.downloadStatus)
      {
        bool showCompletionMsg = true;
        this.projectContext.currentState = ProjectContext.COMPLETED;
        // The COMPLETED state goes to updateContexts before any exit or shutdown option runs.
        this.mainApplication.updateContexts(this.projectContext, this.parsingController, this.downloadController);

        //automatically exit program.
        if (this.mainApplication.getApplicationContext().generalOptions.autoExitProgramOnCompletion)
        {
          // Saves the project, then exits; a set shutdown option saves again and powers off.
          // Either option suppresses the completion message.
          this.mainApplication.getMenuBarView().getFileActions().handleCommandSaveProject();
          FileActions.handleCommandExit(this.mainApplication);
          showCompletionMsg = false;
        }//end if

        //automatically shutdown system.
        if (this.mainApplication.getApplicationContext().generalOptions.autoShutdownSystemOnCompletion)
        {
          this.mainApplication.getMenuBarView().getFileActions().handleCommandSaveProject();
          Win32API.TurnOffComputer.poweroff();
          showCompletionMsg = false;
        }//end if

        //show project completion message
        if (showCompletionMsg)
        {
          // Size is shown in KB to one decimal: 1536 bytes gives 1.5 KB. With no completed
          // downloads the whole message is replaced by MSG_PROJECT_COMPLETED.
          string msg = StatisticsPanelUpdater.MSG_PROJECT_COMPLETED_SUCCESSFULLY + 
              "\n\nTotal downloaded file(s): " + this.projectContext.completedDownloadJobs.count() + 
              "\nTotal downloaded size: " + Math.Round(this.projectContext.getStatisticsOverallDownloadedSizeByte() / 1024.0, 1) + " KB";
          
          //display message if no file has been downloaded
          if (this.projectContext.completedDownloadJobs.count() == 0)
          {
            msg = StatisticsPanelUpdater.MSG_PROJECT_COMPLETED;
          }//end if

          MessageBox.Show(this.mainApplication, msg, "Internet Spider Download", 
              MessageBoxButtons.OK, MessageBoxIcon.Information);

          // Raises the main window once the message box closes.
          this.mainApplication.Activate();
          this.mainApplication.BringToFront();
        }//end if
      }//end if
    }//end checkProjectCompletion()





    protected void updatePanelOverallStatistics()
    {

      MainJobStatistics mjs = this.projectContext.getCurrentMainJobStatistics();
      if (mjs == null) 
      {
        return;
      }//end if

      // Each call adds one second to both the counter and the main job's elapsed time, which
      // matches the one-second timer interval.
      this.totalSeconds += 1;
      mjs.addTotalElapsedTime(new TimeSpan(0, 0, 1));
      this.statisticsPanel.setTaskName(this.projectContext);
      this.statisticsPanel.setElapsedTime(this.projectContext.getStatisticsOverallElapsedTime());

      int bytesPerSecond = 0;

      // Each speed counter is read and then reset, so the sum is the bytes read since the previous
      // call by the parser and every downloader; without both references the speed stays 0.
      if (this.linkParser != null && this.downloaders != null)
      {        
        bytesPerSecond = this.linkParser.bytesPerSecond;
        this.linkParser.resetBytesPerSecond();

        for (int i = 0; i < this.downloaders.Count; ++i)
        {
          Downloader downloader = (Downloader)this.downloaders[i];
          bytesPerSecond += downloader.bytesPerSecond;
          downloader.resetBytesPerSecond();
        }//end for
      }//end

      // Adds this call's bytes to the main job's running total.
      mjs.totalBytesRead += bytesPerSecond;

      this.statisticsPanel.setCurrentSpeed(bytesPerSecond);
      // Guards the division; the average is the overall bytes read divided by the counted seconds.
      if (this.totalSeconds == 0)
      {
        this.statisticsPanel.setAverageSpeed(0);
      }
      else 
      {
        this.statisticsPanel.setAverageSpeed(this.projectContext.getStatisticsOverallBytesRead() / this.totalSeconds);
      }//end else

      this.updateOverallStatisticsJobsAndSizes();

      //Prohibit adding of new project(s) once the program has downloaded
      //certain size(s) of files - trial version only.
      this.mainApplication.enforceTrialVersionDownloadLimitation();
    }//end updatePanelOverallStatistics()






    /// <summary>
    /// Statistics are refreshed before the completion check, so the panel shows the final figures
    /// before the completion message opens.
    /// </summary>
    protected void timerActions(object sender, EventArgs args)
    {
      this.updatePanelOverallStatistics();
      this.checkProjectCompletion();
    }//end timerActions()






    /// <summary>
    /// Starts each stopped timer, the autosave timer only when the autosave option is on; a second
    /// call leaves running timers untouched.
    /// </summary>
    public void startUpdates() 
    {
      if (!this.timer.Enabled) 
      {
        this.timer.Start();
      }//end if

      if (!this.parsingPageTimer.Enabled)
      {
        this.parsingPageTimer.Start();
      }//end if

      if (!this.downloadTimer.Enabled)
      {
        this.downloadTimer.Start();
      }//end if

      if (!this.freeMemoryTimer.Enabled)
      {
        this.freeMemoryTimer.Start();
      }//end if

      if (!this.autoSaveProjectTimer.Enabled && 
          this.mainApplication.getApplicationContext().generalOptions.autoSaveProject)
      {
        this.autoSaveProjectTimer.Start();
      }//end if

    }//end startUpdates()



    /// <summary>
    /// Stops every running timer; the cached references are kept.
    /// </summary>
    public void stopUpdates()
    {
      if (this.timer.Enabled) 
      {
        this.timer.Stop();
      }//end if

      if (this.parsingPageTimer.Enabled)
      {
        this.parsingPageTimer.Stop();
      }//end if

      if (this.downloadTimer.Enabled)
      {
        this.downloadTimer.Stop();
      }//end if

      if (this.freeMemoryTimer.Enabled)
      {
        this.freeMemoryTimer.Stop();
      }//end if

      if (this.autoSaveProjectTimer.Enabled)
      {
        this.autoSaveProjectTimer.Stop();
      }//end if

    }//end stopUpdates()


  }//end StatisticsPanelUpdater
}//end namespace
