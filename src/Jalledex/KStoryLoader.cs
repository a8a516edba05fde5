/*
 * Reads an XML story asset into a Lua table and always passes the result to a Lua callback. Person
 * elements under the Story root become "persons", keyed by each person's id. Content elements
 * become "content", a 1-based list in document order. The callback runs in finally, so on failure
 * it gets either null or a partly filled table. The callback and the table are then disposed.
 */
using UnityEngine;
using LuaInterface;
using System.Xml;
using System;

namespace Jalledex
{
    public class KStoryLoader
    {

        public static void Load(string path, LuaFunction callback)
        {
            byte[] bytes = KAssertManager.LoadBytes(path, false, ".assetbundle");
            LuaTable data = null;
            try
            {
                string xml = System.Text.Encoding.UTF8.GetString(bytes);

                XmlDocument docu = new XmlDocument();
                // A null XmlResolver means external resources such as DTDs are not fetched during
                // parsing.
                docu.XmlResolver = null;
                docu.LoadXml(xml);

                data = KSingleton<KLuaManager>.Instance.CreateTable();
                // A document without a Story root makes SelectSingleNode return null; the
                // resulting exception is caught and logged.
                XmlNodeList nodes = docu.SelectSingleNode("Story").ChildNodes;

                // Each child is cast to XmlElement, so a comment or text node child throws
                // InvalidCastException and stops parsing.
                foreach (XmlElement el in nodes)
                {
                    if (el.Name == "Person")
                    {
                        LuaTable perTable = KSingleton<KLuaManager>.Instance.CreateTable();
                        // A second Person element replaces the persons table.
                        data["persons"] = perTable;
                        XmlNodeList persionList = el.ChildNodes;
                        foreach (XmlElement personel in persionList)
                        {
                            LuaTable item = KSingleton<KLuaManager>.Instance.CreateTable();
                            string id = personel.GetAttribute("id");
                            int iid = int.Parse(id);
                            item["id"] = iid;
                            item["name"] = personel.GetAttribute("name");
                            item["icon"] = int.Parse(personel.GetAttribute("icon"));
                            // is_left goes through KUtil.ParseBool, while shake is true only for
                            // the exact string "1".
                            item["is_left"] = KUtil.ParseBool(personel.GetAttribute("left"));
                            item["shake"] = "1".Equals(personel.GetAttribute("shake"));
                            // Entries are keyed by id, so a duplicate id overwrites the earlier
                            // person.
                            perTable[iid] = item;
                            item.Dispose();
                        }
                        perTable.Dispose();
                    }
                    else if (el.Name == "Content")
                    {
                        LuaTable contentTb = KSingleton<KLuaManager>.Instance.CreateTable();
                        data["content"] = contentTb;
                        // Starts at 1 to match Lua array indexing.
                        int index = 1;
                        XmlNodeList contentList = el.ChildNodes;
                        foreach (XmlElement contentel in contentList)
                        {
                            LuaTable item = KSingleton<KLuaManager>.Instance.CreateTable();
                            item["id"] = int.Parse(contentel.GetAttribute("id"));
                            // A literal backslash followed by n in the attribute becomes a real
                            // newline.
                            item["text"] = contentel.GetAttribute("text").Replace("\\n", "\n");
                            contentTb[index] = item;
                            ++index;
                            item.Dispose();
                        }
                        contentTb.Dispose();
                    }
                }
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.Log("Load stroy failed:" + path);
                KDebugHelp.Error(e.ToString());
            }
            finally
            {
                // The callback is disposed after this call, so the caller must not reuse that
                // LuaFunction.
                KLuaFunc.Call(callback, data);
                callback.Dispose();
                if (data != null)
                    data.Dispose();
            }
        }
    }
}
