using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Velrinia.Utility.Data
{
	/// <summary>
	/// Saves an object graph in binary behind a header naming the application and its version, so
	/// a file written by another program is refused on reading.
	/// </summary>
	public class Serialization
	{
		public const string MSG_NOT_APPLICATION_FILE = "The file was not written by this application.";
		public const string MSG_OTHER_VERSION = "The file was written by another version of this application.";

		public static void serialize(string path, object graph, string appId, string version)
		{
			using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				BinaryWriter bw = new BinaryWriter(fs);
				bw.Write(appId);
				bw.Write(version);
				bw.Flush();
				new BinaryFormatter().Serialize(fs, graph);
			}
		}

		/// <summary>
		/// With checkVersion a file of another version is refused; with checkAppId a file of
		/// another application is.
		/// </summary>
		public static object deserialize(string path, string appId, string version, bool checkVersion, bool checkAppId)
		{
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				BinaryReader br = new BinaryReader(fs);
				string fileAppId, fileVersion;
				try
				{
					fileAppId = br.ReadString();
					fileVersion = br.ReadString();
				}
				catch (Exception)
				{
					throw new IOException(MSG_NOT_APPLICATION_FILE);
				}
				if (checkAppId && fileAppId != appId)
					throw new IOException(MSG_NOT_APPLICATION_FILE);
				if (checkVersion && fileVersion != version)
					throw new IOException(MSG_OTHER_VERSION);
				return new BinaryFormatter().Deserialize(fs);
			}
		}
	}
}
