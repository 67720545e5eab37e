using UnityEngine;
using System.Collections.Generic;



public class ServerList
{

    private static ServerConfig _selected = null;
	private static string _selectedPlat = null;
	
    public static List<ServerConfig> serverList = new List<ServerConfig>();

    /// <summary>
    /// A non-null server also writes its id and serverUId to LocalStorage. Setting null clears the
    /// selection but leaves the stored ids unchanged.
    /// </summary>
    public static ServerConfig selectServer
    {
        set
        {
            _selected = value;
            if (_selected == null)
            {
                return;
            }
            LocalStorage.lastLoginServerId = _selected.id;
            LocalStorage.lastLoginServerUId = _selected.serverUId;
        }
        get
        {
            return _selected;
        }
    }
	
	/// <summary>
	/// Unlike selectServer, a null platform is also written to LocalStorage.
	/// </summary>
	public static string selectplatform
	{
		set
		{
			_selectedPlat = value;
            LocalStorage.lastLoginplatformId = _selectedPlat;
		}
		
		get
		{
			return _selectedPlat;
		}
	}
}
