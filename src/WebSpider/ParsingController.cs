/*
 * Runs one background LinkParser, with every command dispatched by exec under a lock on the
 * controller so commands never overlap. run creates the parser and its thread only when none
 * exists. suspend stops the parser, waits for its thread and queues the job it was on in the
 * project's suspended parsing jobs; resume builds a fresh thread on the same parser. stop drops
 * the parser so the next run starts a new one, and the two restart commands load saved states
 * between stop and run.
 */
using System;
using System.Threading;

using System.Diagnostics;
namespace Velrinia.WebSpider
{
	public class ParsingController
	{
		public enum COMMAND {RUN, SUSPEND, RESUME, STOP, RESTART, RESTART_ALL, UPDATE};
		
		#region Declarations
		private LinkParser			linkParser;
		
		private IWebSpider mainApp;
		#endregion
		
		#region  Functions
		public ParsingController(IWebSpider	mainApp)
		{				
			this.mainApp = mainApp;
		}
		protected void updateRuntimeContexts()
		{
			if (linkParser != null)
				linkParser.updateRuntimeContextsSafe();			
		}//updateRuntimeContexts
		
		
		public void exec(COMMAND com)
		{
			lock(this)
			{
				switch(com)
				{
					case COMMAND.RUN:
						run(); break;
						
					case COMMAND.SUSPEND:
						suspend(); break;
						
					case COMMAND.RESUME:
						resume(); break;
						
					case COMMAND.STOP:
						stop(); break;
						
					case COMMAND.RESTART:
						restart(); break;
						
					case COMMAND.RESTART_ALL:
						restartAll(); break;
						
					case COMMAND.UPDATE:
						updateRuntimeContexts(); break;
						
				}//switch
			}//lock
		}//exec
		

		
		protected void initLinkParserAndThread()
		{
			linkParser 	= new LinkParser(this,mainApp);
			
			createLinkParserThread();
		}//initLinkParserAndThread
		
		/// <summary>
		/// Builds the thread but does not start it; callers start it themselves. If a thread
		/// already exists, the parser is suspended first, which also requeues its current job. The
		/// priority comes from the project's parsing preferences.
		/// </summary>
		protected void createLinkParserThread()
		{
			if (linkParser == null)
				return;
			
			if (linkParser.thread != null)
				suspendLinkParserThread();

			linkParser.thread 				= new Thread(new ThreadStart(linkParser.run));
			linkParser.thread.IsBackground	= true;
			linkParser.thread.Priority = mainApp.getProjectContext().preferences.parsingPreference.threadPriority;
			linkParser.thread.Name			= "Link Parser Thread";

		}//createLinkParserThread

		/// <summary>
		/// run afterwards creates a new parser, because stop has cleared the old one.
		/// </summary>
		protected void restart()
		{
			stop();
			

			mainApp.getProjectContext().loadRestartStates();
			
			run();
		}
		
		protected void restartAll()
		{
			stop();

			mainApp.getProjectContext().loadRestartAllStates();

			run();

		}
		
		/// <summary>
		/// When there is no parser, parsingStatus keeps whatever value it had.
		/// </summary>
		public void checkCompletion()
		{

			if (linkParser != null)
			{
				if (linkParser.isCompleted() == true)
				{					
					mainApp.getProjectContext().parsingStatus = true;
				}
				else
					mainApp.getProjectContext().parsingStatus = false;
			}
		}//checkCompletion
		
		/// <summary>
		/// Reports true when no parser exists.
		/// </summary>
		public bool getMainJobParsingStatus()
		{

			if (linkParser != null)
				return linkParser.getMainJobParsingStatus();
			else
				return true;
		}//getMainJobParsingStatus


		protected void suspendLinkParserThread()
		{
			suspend();	
		}//suspendLinkParserThread
		
		
		/* Parsing Job Control*/
		protected void run()
		{

			// When a parser already exists, for example after suspend, run does nothing; resume is
			// the command that restarts it.
			if (linkParser == null)
			{
				initLinkParserAndThread();
				
				if ((linkParser.thread.ThreadState & System.Threading.ThreadState.Unstarted)!= 0)
						linkParser.thread.Start();

				return;
			}
		}
		protected void suspend()
		{

			if (linkParser == null)
				return;



			// Each step ignores its own failure so the later steps still run and the thread
			// reference is always cleared.
			try
			{
				linkParser.abort();
			}
			catch (Exception e1)
			{


			}

			try
			{
				// The parser stops on the flag abort sets, so its thread is waited for, not
				// aborted; the job it leaves current is then the one to requeue.
				linkParser.thread.Join(DownloadController.THREAD_JOIN_TIMEOUT_MS);
			}
			catch (Exception e)
			{
			}

			try
			{
				mainApp.getProjectContext().suspendedParsingJobs.enqueue(linkParser.currentJob);
			}
			catch (Exception e1)
			{

			}
			linkParser.thread = null;
		}//suspend
		
		/// <summary>
		/// suspend queues the current job first; clearing linkParser then makes the next run build
		/// a new parser.
		/// </summary>
		protected void stop()
		{
			if (linkParser != null)
			{
				suspend();
				linkParser.thread = null;
				linkParser = null;
			}
		}//stop
		
		/// <summary>
		/// If the thread is still running, createLinkParserThread suspends it first, queuing its
		/// current job, and then a new thread is started.
		/// </summary>
		protected void resume()
		{
			if (linkParser != null)
			{
				createLinkParserThread();
				linkParser.thread.Start();
			}
		}//resume
		
		public LinkParser getLinkParser()
		{
			return linkParser;
		}//getLinkParser
		#endregion

	}
}
