using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Velrinia.Utility.Data
{
	/// <summary>
	/// A store of objects under short ids, so new settings can be added to a saved class without
	/// changing its fields.
	/// </summary>
	[Serializable]
	public class ObjectWarehouse : ICloneable
	{
		protected Hashtable objectTable = new Hashtable();

		/// <summary>
		/// An object already stored under the id is replaced.
		/// </summary>
		public void addObject(short id, object o)
		{
			objectTable[id] = o;
		}

		/// <summary>
		/// Returns null when nothing is stored under the id.
		/// </summary>
		public object getObject(short id)
		{
			return objectTable[id];
		}

		/// <summary>
		/// A deep copy: the stored objects are copied too.
		/// </summary>
		public object Clone()
		{
			BinaryFormatter formatter = new BinaryFormatter();
			using (MemoryStream stream = new MemoryStream())
			{
				formatter.Serialize(stream, this);
				stream.Position = 0;
				return formatter.Deserialize(stream);
			}
		}
	}
}
