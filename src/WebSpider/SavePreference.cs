using System;
using System.IO;

namespace Velrinia.WebSpider
{
	/// <summary>
	/// Where and how downloaded files are saved.
	/// </summary>
	[Serializable]
	public class SavePreference : IPreference, ICloneable
	{
		/// <summary>
		/// 0 all files in one folder, 1 a folder per host, 2 a folder per extension, 3 the URL's
		/// path mirrored under the save folder.
		/// </summary>
		public int saveMethod;
		public string saveDirectory;
		/// <summary>
		/// Partial downloads are kept here; the same as saveDirectory by default.
		/// </summary>
		public string tmpDirectory;
		/// <summary>
		/// When a file of the same name exists: 0 keep both under a new name, 1 keep the old file,
		/// 2 keep the new one.
		/// </summary>
		public int fileNamePollutionControlMethod;
		protected int fileNamePollutionCount;

		public SavePreference()
		{
			saveMethod = 0;
			saveDirectory = Path.Combine(Directory.GetCurrentDirectory(), "Downloads");
			tmpDirectory = saveDirectory;
			fileNamePollutionControlMethod = 0;
			fileNamePollutionCount = 0;
		}

		public string getSaveDirectory()
		{
			return saveDirectory;
		}

		public int getSaveMethod()
		{
			return saveMethod;
		}

		public void incFileNamePollutionCount()
		{
			lock (this)
			{
				fileNamePollutionCount++;
			}
		}

		public int getFileNamePollutionCount()
		{
			return fileNamePollutionCount;
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	[Serializable]
	public class PrivacyPreference : IPreference, ICloneable
	{
		/// <summary>
		/// The project's password; null when the project has none.
		/// </summary>
		public Authentication projectAuthentication;

		public object Clone()
		{
			PrivacyPreference pp = new PrivacyPreference();
			if (projectAuthentication != null)
				pp.projectAuthentication = (Authentication)projectAuthentication.Clone();
			return pp;
		}
	}
}
