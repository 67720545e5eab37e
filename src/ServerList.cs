/*
 * Keeps the login servers read from the serverlist resource together with the currently selected
 * server and platform. Both selections are written through to LocalStorage whenever they are set.
 * load clears and rebuilds the list before choosing a selection.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;



public class ServerList
{

    private static ServerConfig _selected = null;
	private static string _selectedPlat = null;
	
    public static List<ServerConfig> serverList = new List<ServerConfig>();

    /// <summary>
    /// Reads the server setting (Resources/serverlist.xml) into serverList and selects the server
    /// last logged in to, or else the first one.
    /// </summary>
    public static void load()
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(((TextAsset)Resources.Load("serverlist")).text);
        serverList.Clear();
        foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("server"))
        {
            ServerConfig config = new ServerConfig();
            // int.Parse throws if id or status is missing or not a whole number, which aborts load
            // after the list was already cleared.
            config.id = int.Parse(e.GetAttribute("id"));
            config.serverName = e.GetAttribute("name");
            config.serverUId = e.GetAttribute("uid");
            config.hostAddress = e.GetAttribute("host");
            config.status = int.Parse(e.GetAttribute("status"));
            serverList.Add(config);
        }
        ServerConfig last = serverList.Find(s => s.id == LocalStorage.lastLoginServerId);
        // With no matching last-login id the first server is taken, so an empty list throws here.
        selectServer = last != null ? last : serverList[0];
    }

    public static ServerConfig selectServer
    {
        set
        {
            _selected = value;
            // Setting null clears the selection but leaves the stored last-login id and uid as
            // they were.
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
