/*
 * Defines fixed status strings in two groups, one for the application as a whole and one for the
 * states and long-running operations of a project, plus a helper that builds the running message
 * shown after an autosave.
 */
namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Model
{
    public class Messages
    {

        public class ApplicationStatus
        {
            public const string READY = "Ready.";
        }

        public class ProjectStatus
        {
            /// <summary>
            /// Project-scope strings all start with "Project:", except the "please wait" texts for
            /// operations that are in progress.
            /// </summary>
            public const string UNSTARTED = "Project: ready.";
            public const string RUNNING = "Project: running...";
            public const string PAUSED = "Project: paused.";
            public const string STOPPED = "Project: stopped.";
            public const string COMPLETED = "Project: completed!";
            public const string RESTARTED = "Project: restarted.";
            public const string RESTARTED_ALL = "Project: restarted all.";
            public const string UPDATED = "Project: properties updated.";
            public const string AUTOSAVING = "Autosaving project, please wait...";
            public const string OPENING = "Opening project, please wait...";
            public const string SAVING = "Saving project, please wait...";
            public const string CLOSING = "Closing project, please wait...";
            public const string UPDATING_CONNECTION = "Updating connections, please wait...";

            /// <summary>
            /// This is an error text, not a state, kept with the project strings.
            /// </summary>
            public const string OPEN_ERROR = "Unable to open the file.";

            /// <summary>
            /// Inserts the caller's text unchanged, so a time string T gives "Project: running
            /// (autosaved at T)..."; a null time becomes an empty gap, because string concatenation
            /// treats null as empty.
            /// </summary>
            public static string getAutoSavedStatus(string time)
            {
                return "Project: running (autosaved at " + time + ")...";
            }
        }
    }
}
