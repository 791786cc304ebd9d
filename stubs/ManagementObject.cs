// Stand-in for WMI's System.Management.ManagementObject, which Mono does not implement (its Get()
// throws). It serves only what StatisticsPanelUpdater asks: the FreeSpace of the disk holding the
// path named in a "win32_logicaldisk.deviceid=\"...\"" object path.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
	public class ManagementObject
	{
		private readonly string deviceId;
		private readonly PropertyDataCollection properties = new PropertyDataCollection();

		public ManagementObject(string path)
		{
			int start = path.IndexOf('"') + 1;
			deviceId = path.Substring(start, path.LastIndexOf('"') - start).TrimEnd(':');
		}

		public PropertyDataCollection Properties
		{
			get { return properties; }
		}

		/// <summary>
		/// Reads the free space of the mounted disk whose root is the longest prefix of the path.
		/// </summary>
		public void Get()
		{
			string fullPath = Path.GetFullPath(deviceId.Replace('\\', Path.DirectorySeparatorChar));
			DriveInfo best = null;
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				string root = drive.RootDirectory.FullName;
				if (fullPath.StartsWith(root, StringComparison.Ordinal)
					&& (best == null || root.Length > best.RootDirectory.FullName.Length))
					best = drive;
			}
			if (best == null)
				throw new ManagementException("No disk holds " + deviceId);
			properties["FreeSpace"] = new PropertyData((ulong)best.AvailableFreeSpace);
		}
	}

	public class PropertyData
	{
		public PropertyData(object value)
		{
			Value = value;
		}

		public object Value { get; private set; }
	}

	public class PropertyDataCollection : Dictionary<string, PropertyData>
	{
	}

	public class ManagementException : Exception
	{
		public ManagementException(string message) : base(message)
		{
		}
	}
}
