#region Using Directives

using System;

#endregion Using Directives

namespace Velrinia.WebSpider
{
    /// <summary>
    /// Object which contains neccessary information to reconstruct the tree structure when reopening project context file.
    /// </summary>
    [Serializable()]
    public class LinkStructureTreeSavedObject
    {
        /// <summary>
        /// Index of the parent entry within the same saved list.
        /// </summary>
        public int parentIndex;
        public JobType job;

        public LinkStructureTreeSavedObject(int parentIndex, JobType job)
        {
            this.parentIndex = parentIndex;
            this.job = job;
        }
    }
}
