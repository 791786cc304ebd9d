/*
 * Keeps crawl jobs in a doubly linked list whose nodes carry their own next, previous and
 * owning-queue links. enqueue first detaches a job from whatever queue holds it, while dequeue and
 * isolate unlink a job and clear its owner. exchange puts a new job in an old one's position.
 * Every list change locks the queue object, and because that lock is reentrant, isolate can call
 * dequeue while holding it. The queue is its own enumerator, so GetEnumerator rewinds a single
 * shared cursor.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Velrinia.WebSpider
{   
	/// <summary>
	/// A job queue object simulating IEnumerator interface
	/// </summary>
	[Serializable]	
	public class JobQueue: IEnumerator, IEnumerable
	{
		/// <summary>
		/// Job type codes (0, 1) and status codes (10 to 14) use separate ranges; a queue is tagged
		/// with one of each.
		/// </summary>
		public const short JOB_TYPE_PARSING = 0;
		public const short JOB_TYPE_DOWNLOAD = 1;
		public const short JOB_STATUS_PENDING = 10;
		public const short JOB_STATUS_COMPLETED = 11;
		public const short JOB_STATUS_FAILED = 12;
		public const short JOB_STATUS_SUSPENDED = 13;
		public const short JOB_STATUS_RUNNING = 14;

		/// <summary>
		/// Both are null when the queue is empty; head is what dequeue returns next.
		/// </summary>
		protected JobType head,tail;
		/// <summary>
		/// Exchange leaves size unchanged because one node replaces another.
		/// </summary>
		protected int size;
		protected JobType current;

		public short jobType,jobStatus;
		public object tag;

		public object Current
		{
			get 
			{
				return current;
			}
		}

		public JobQueue(short jobType, short jobStatus)
		{
			head = null;
			tail = null;
			size = 0;

			this.jobType = jobType;
			this.jobStatus = jobStatus;
		}

		public void enqueue(JobType job)
		{
			if(job == null)
				return;

			lock(this)
			{	
				// Detach first, or the job's old links would splice two lists together.
				if(job.queue != null)
				{
					job.queue.isolate(job);
				}
				if(head != null)
				{
					tail.next = job;
					job.previous = tail;
				}
				else
				{
					head = job;	
				}
				tail = job;
				size ++;

				job.queue = this;
			}
		}

		/// <summary>
		/// Holding the lock across the loop keeps the batch contiguous and in list order.
		/// </summary>
		public void enqueue(short level, ArrayList linkInfoList)
		{
			lock(this)
			{	
				int i, length = linkInfoList.Count;
				LinkInfo linkInfo;
				Job newJob;

				for(i = 0; i < length; i ++)
				{
					linkInfo = (LinkInfo) linkInfoList[i];
					newJob = new Job(level, linkInfo.url, linkInfo.description, null);

					enqueue(newJob);
				}
			}
		}

		public JobType dequeue()
		{
			JobType result;

			lock(this)
			{	
				if(head == null)
				{
					result = null;
				}
				else
				{					
					result = head;
					head = head.next;
					if(head != null)
					{
						head.previous = null;
					}
					else
					{
						tail = null;
					}
					// Clearing the node's links and owner lets it be enqueued elsewhere without
					// touching this list.
					result.previous = null;
					result.next = null;
					size --;
					result.queue = null;
				}
			}

			return result;
		}

		public JobType peek()
		{
			JobType result;

			lock(this)
			{	
				result = head;
			}

			return result;
		}

		public int count()
		{
			int result;

			lock(this)
			{	
				result = size;
			}

			return result;
		}

		public void clear()
		{
			JobType job;

			lock(this)
			{	
				while(head != null)
				{
					// Next is read before free is called on the head.
					job = head.next;

					head.free();

					head = job;
				}
				tail = null;
				size = 0;
			}
		}

		public void delete(JobType job)
		{
			if(job == null)
				return;

			isolate(job);
			if(job.treeNode != null)
			{
				job.treeNode.Remove();

			}
			job.free();
		}

		public void isolate(JobType job)
		{
			if(job == null)
				return;

			lock(this)
			{	
				// The head goes through dequeue so head and tail stay right; for other nodes, a
				// null next means the job is the tail.
				if(job != head)
				{
					if(job.previous != null)
					{
						job.previous.next = job.next;
					}

					if(job.next != null)
					{
						job.next.previous = job.previous;
					}
					else
					{
						tail = job.previous;
					}

					job.previous = null;
					job.next = null;
					job.queue = null;

					size --;
				}
				else
				{
					dequeue();
				}
			}
		}

		/// <summary>
		/// In A, B, C, exchanging B for X gives A, X, C, and B is freed.
		/// </summary>
		public void exchange(JobType oldJob, JobType newJob)
		{
			if(oldJob == null || newJob == null)
				return;

			lock(this)
			{	
				newJob.previous = oldJob.previous;
				newJob.next = oldJob.next;

				if(head == oldJob)
				{
					head = newJob;
					if(newJob.next != null)
					{
						newJob.next.previous = newJob;
					}
					else
					{
						tail = newJob;
					}
				}
				else if(tail == oldJob)
				{
					tail = newJob;
					if(newJob.previous != null)
					{
						newJob.previous.next = newJob;
					}
					else
					{
						head = newJob;
					}
				}
				else
				{
					// A middle node has neighbours on both sides, so both links are rewritten.
					newJob.next.previous = newJob;
					newJob.previous.next = newJob;
				}

				if(newJob.treeNode != null)
				{
					newJob.treeNode.Tag = newJob;
				}
				newJob.queue = this;

				oldJob.free();
			}
		}

		public bool MoveNext()
		{
			// Advancing before reading makes the first call from the Reset placeholder land on
			// head; an empty queue returns false.
			current = current.next;

			if(current == null)
				return false;

			return true;
		}

		public IEnumerator GetEnumerator()
		{
			Reset();
			return this;
		}

		public void Reset()
		{
			// Placeholder job, level -1, whose next is head.
			current = new Job(-1, null, null, null);
			current.next = head;
		}
	}
}
