/*
 * Loads screen-shake settings from config/Common/shake into a dictionary keyed by id and hands
 * them out on request. load clears the table first, so a reload replaces earlier entries, and it
 * reads only the element children of the root.
 */
using System.Xml;
using System.Collections.Generic;

	
	public class ShakeTable
	{
		private static Dictionary<int, ShakeParam> shakeParams = new Dictionary<int, ShakeParam>();
	

		public static void load()
		{
            shakeParams.Clear();

            XmlDocument xmlDoc = XmlLoad.resourceXmlLoad("config/Common/shake");
            XmlElement root  = xmlDoc.DocumentElement;
            foreach (XmlNode xe in root.ChildNodes)
            {
                if (xe is XmlElement)
                {
                    XmlElement element = xe as XmlElement;
                    
                    ShakeParam info   = new ShakeParam();
                    info.id           = XmlLoad.convertInt(element.GetAttribute("id"));
                    info.shakeType    = XmlLoad.convertInt(element.GetAttribute("shakeType"));
                    info.xScale       = XmlLoad.convertFloat(element.GetAttribute("xscale"));
                    info.yScale       = XmlLoad.convertFloat(element.GetAttribute("yscale"));
                    info.frequence    = XmlLoad.convertFloat(element.GetAttribute("freq"));
                    info.decayTime    = XmlLoad.convertFloat(element.GetAttribute("decay"));
                    
					// Dictionary.Add throws on a repeated id, stopping the load partway.
					shakeParams.Add(info.id, info);
                }
            }
            
		}
		
		/// <summary>
		/// Returns null for an id that is absent, including any lookup made before load.
		/// </summary>
		public static ShakeParam getShakeParam(int id)
		{
		    ShakeParam info;
		    if(shakeParams.TryGetValue(id, out info))
            {
                return info;
            }
            return null;
		}
	}
