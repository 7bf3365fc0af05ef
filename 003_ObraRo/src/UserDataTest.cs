using System;

using System.Runtime.Serialization;
using System.Reflection;  // For obtaining the executing assembly when binding a serialized type

		// Our version deserialization binder class   
	public sealed class VersionDeserializationBinder : SerializationBinder
	{
		/// <summary>
		/// The assembly recorded in the stream is ignored and the type is looked up in the running
		/// assembly. This lets data saved by another build of the game still load.
		/// </summary>
		public override System.Type BindToType(string assemblyName, string typeName)
		{
			// Check whether our class name string was valid
			if (!string.IsNullOrEmpty(assemblyName) && !string.IsNullOrEmpty(typeName))
			{
				Type typeToDeserialize = null;

				assemblyName = Assembly.GetExecutingAssembly().FullName;

				// The following line of code returns the type
				typeToDeserialize = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));

				// Type.GetType returns null when no type of that name exists in this assembly.
				return typeToDeserialize;
			}
			
			return null; // If not passed values, return null
		}
	}


	[Serializable]
	public class UserDataTest
{		
		public UserDataTest(string guid, string description, int points)
		{
			m_UserGuid = guid;
			m_UserDescription = description;
			m_UserPoints = points;
		}

		// Our special constructor used for deserializing a UserDataTest instance
		public UserDataTest(SerializationInfo info, StreamingContext context)
		{
			// These keys must stay identical to the ones written in GetObjectData, or saved
			// records no longer load.
			m_UserGuid = (string)info.GetValue("userGuid", typeof(string));
			m_UserDescription = (string)info.GetValue("userDescription", typeof(string));
			m_UserPoints = (int)info.GetValue("userPoints", typeof(int));
		}

		// What we want to happen when it is serialized
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("userGuid", userGuid);
			info.AddValue("userDescription", userDescription);
			info.AddValue("userPoints", userPoints);
		}
	
	// Fields - Private
	//  
	private int m_UserPoints;
	private string m_UserGuid = string.Empty;   // Just declaring these values for the field right away - does not need to be done in a constructor
	private string m_UserDescription = string.Empty;    		
	
	// Public Properties that wrap the Private Fields.
	// These will let developers write code against the properties and let us code our properties to work correctly against our Private Fields
	//
	public string userGuid
	{
		get { return m_UserGuid; }
		set { m_UserGuid = value; }
	}
	
	public string userDescription
	{
		get { return m_UserDescription; }
		set { m_UserDescription = value; }
	}
	
	public int userPoints
	{
		get { return m_UserPoints; }
		set { m_UserPoints = value; }
	}
	

}
