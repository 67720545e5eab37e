/*
 * urlTransfer parses a URL and passes its host through ipAddressTransfer, which returns the host
 * unchanged, then puts it back. A URL that Uri rejects is returned as given.
 */
using UnityEngine;
using System;

public class NetAddress
{
	public NetAddress ()
	{
	}

    public static string ipAddressTransfer(string host)
    {
        return host;
    }

    public static string urlTransfer(string url)
    {
        string new_url;
        try
        {
            Uri urlObject = new Uri(url);
            string host = urlObject.Host;
            string new_host = ipAddressTransfer(host);
            new_url = url.Replace(host, new_host);
        }
        catch (Exception) { new_url = url; }
        return new_url;
    }
}
