/*
 * Holds the filter settings for link parsing: a depth limit, a main-server-only switch, and
 * inclusion and exclusion keyword lists for link descriptions, URLs and file names, plus a free
 * tag object. Each keyword list is paired with an enabled flag that only its setter and
 * resetDefaults change. Readers are meant to check the matching Is...Enabled method before using a
 * getter's array. The constructor calls resetDefaults, which gives the same values the field
 * initializers already set.
 */
using System;
namespace Velrinia.WebSpider
{
	[Serializable]
	public class ParsingConstrains : ILinkConstrain
	{
		
		#region Declarations
		/// <summary>
		/// Sentinel meaning no depth limit; depth is also set to it by default and by
		/// resetDefaults.
		/// </summary>
		public const short ANY_DEPTH = -1;

		public short depth = ANY_DEPTH;
		public bool isMainServerOnly = false;
		
		protected String[]	descriptionInclusionConstrain = null;
		protected String[]	descriptionExclusionConstrain = null;
		
		protected bool isDescriptionInclusionConstrainEnabled = false;
		protected bool isDescriptionExclusionConstrainEnabled = false;
		
		protected String[]	urlInclusionConstrain = null;
		protected String[]	urlExclusionConstrain = null;
		
		protected bool isUrlInclusionConstrainEnabled = false;
		protected bool isUrlExclusionConstrainEnabled = false;
		
		
		protected String[]	fileNameInclusionConstrain = null;
		protected String[]	fileNameExclusionConstrain = null;
		
		
		protected bool isFileNameInclusionConstrainEnabled = false;
		protected bool isFileNameExclusionConstrainEnabled = false;
		
		/// <summary>
		/// Caller data with no meaning inside this class; resetDefaults leaves it untouched, and as
		/// a field of a Serializable class it is part of the serialized state.
		/// </summary>
		public object tag;
		
		// constructors
		public ParsingConstrains()
		{
			resetDefaults();	
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Clears every keyword list and turns every enabled flag off, so no earlier constraint
		/// keeps applying; depth returns to ANY_DEPTH and isMainServerOnly to false.
		/// </summary>
		public void resetDefaults()
		{
			depth 					= ANY_DEPTH;
			isMainServerOnly		= false;
			
			descriptionInclusionConstrain = null;
			descriptionExclusionConstrain = null;
			
			isDescriptionInclusionConstrainEnabled = false;
			isDescriptionExclusionConstrainEnabled = false;
			
			
			urlInclusionConstrain	= null;
			urlExclusionConstrain	= null;
			
			isUrlInclusionConstrainEnabled		= false;
			isUrlExclusionConstrainEnabled		= false;
			
			fileNameInclusionConstrain = null;
			fileNameExclusionConstrain = null;
			
			isFileNameInclusionConstrainEnabled = false;
			isFileNameExclusionConstrainEnabled = false;
		}
		
		
		/// <summary>
		/// True only when the last setDescriptionInclusionConstrain call passed a non-null array
		/// with at least one element; the other Is...Enabled methods follow the same rule for their
		/// own lists.
		/// </summary>
		public bool IsDescriptionInclusionEnabled()
		{
			return isDescriptionInclusionConstrainEnabled;
		}
		
		public bool IsDescriptionExclusionEnabled()
		{
			return isDescriptionExclusionConstrainEnabled;
		}
		
		public bool IsUrlInclusionEnabled()
		{
			return  isUrlInclusionConstrainEnabled;
		}
		
		
		public  bool IsUrlExclusionEnabled()
		{
			return isUrlExclusionConstrainEnabled;
		}
		
		
		public bool IsFileNameInclusionEnabled()
		{
			return isFileNameInclusionConstrainEnabled;
		}
		public bool IsFileNameExclusionEnabled()
		{
			return isFileNameExclusionConstrainEnabled;
		}
		
		

		/// <summary>
		/// Returns the stored array itself, not a copy, so editing its elements changes the active
		/// constraint without touching the enabled flag; null when never set or after
		/// resetDefaults.
		/// </summary>
		public String[] getDescriptionInclusionConstrain()
		{
			return descriptionInclusionConstrain;
		}
		
		
		public String[] getDescriptionExclusionConstrain()
		{
			return descriptionExclusionConstrain;
		}
		
		
		public String[] getUrlInclusionConstrain()
		{
			return urlInclusionConstrain;
		}
		public String[] getUrlExclusionConstrain()
		{
			return urlExclusionConstrain;
		}
		
		
		public String[] getFileNameInclusionConstrain()
		{
			return fileNameInclusionConstrain;
		}
		
		
		public String[] getFileNameExclusionConstrain()
		{
			return fileNameExclusionConstrain;
		}
		
		

		/// <summary>
		/// The array is stored even when it disables the constraint: passing new String[0] keeps
		/// the empty array but sets the flag false, and passing null stores null with the flag
		/// false.
		/// </summary>
		public void setDescriptionInclusionConstrain(String[] keywords)
		{
			descriptionInclusionConstrain = keywords;
			if ((keywords != null) && (keywords.Length > 0))
				isDescriptionInclusionConstrainEnabled = true;
			else
				isDescriptionInclusionConstrainEnabled = false;
		}
		
		
		public void setDescriptionExclusionConstrain(String[] keywords)
		{
			descriptionExclusionConstrain = keywords;
			if ((keywords != null) && (keywords.Length > 0))
				isDescriptionExclusionConstrainEnabled = true;
			else
				isDescriptionExclusionConstrainEnabled = false;
		}
		
		
		/// <summary>
		/// Uses the same null-or-empty rule as the description setters; a disabled list may still
		/// be returned by its getter.
		/// </summary>
		public void setUrlInclusionConstrain(String[] keywords)
		{
			urlInclusionConstrain = keywords;
			if ((keywords != null) && (keywords.Length > 0))
				isUrlInclusionConstrainEnabled = true;
			else
				isUrlInclusionConstrainEnabled = false;
		}
		
		public void setUrlExclusionConstrain(String[] keywords)
		{
			urlExclusionConstrain = keywords;
			if ((keywords != null) && (keywords.Length > 0))
				isUrlExclusionConstrainEnabled = true;
			else
				isUrlExclusionConstrainEnabled = false;
		}
		
		public void setFileNameInclusionConstrain(String[] keywords)
		{
			fileNameInclusionConstrain = keywords;
			if ((keywords != null) && (keywords.Length > 0))
				isFileNameInclusionConstrainEnabled = true;
			else
				isFileNameInclusionConstrainEnabled = false;
		}
		
		
		public void setFileNameExclusionConstrain(String[] keywords)
		{
			fileNameExclusionConstrain = keywords;
			if ((keywords != null) && (keywords.Length > 0))
				isFileNameExclusionConstrainEnabled = true;
			else
				isFileNameExclusionConstrainEnabled = false;
		}
		#endregion
	}
}
