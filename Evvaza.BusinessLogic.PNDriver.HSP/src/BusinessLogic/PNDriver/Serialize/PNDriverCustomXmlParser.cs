using System;
using System.Collections.Generic;
using System.Xml;
using Siemens.Welrator.HwConfiguration.BusinessLogic.PNDriver.Common;
using Siemens.Automation.Basics.Xml;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.SystemData;
using Siemens.Welrator.HwConfiguration.Basics.Utilities;

namespace Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.Serialize
{
    /// <summary>
    /// Helper class to parse xml containing PN driver OMS
    /// </summary>
    internal static class PNDriverCustomXmlParser
    {
        private const int s_ErrorPNDriverXml = 0x2000;

        /// <summary>
        /// The method does HSP customizations to generate PNDriver Adapter xml
        /// </summary>
        /// <param name="cpu">Configobject for CPU</param>
        /// <param name="classRids">Classrid which needs to be retained in the serialized xml</param>
        /// <param name="asom">OMS xml</param>
        /// <param name="systemDataFeedback">Common SystemData Logger</param>
        /// <returns>Adapter xml containing PN driver in expected format</returns>
        public static SecureXmlDocument ParseXml(IConfigObject cpu, string[] classRids, SecureXmlDocument asom, SystemDataFeedback systemDataFeedback)
        {
            //Extract XML within ExtendedOMSFile element
            XmlNode node = asom.SelectSingleNode("//ExtendedOMSFile");
            if(node == null)
            {
                systemDataFeedback.Log("CC_COMPILE_ERROR_ERRORID", s_ErrorPNDriverXml);
                return null;
            }
            // Replaces the whole document with the inner content, so every later XPath runs
            // against the extracted file and not the original wrapper. An element with no markup
            // inside would make LoadXml throw, because the loaded text needs a root element.
            asom.LoadXml(node.InnerXml);

            // The selected nodes are copied into a list before the loop, so nodes removed or replaced
            // later in the loop are still visited. The null check only guards the call, since an
            // empty list simply skips the loop.
            XmlNodeList objectNodes = asom.SelectNodes("//Object");
            if(objectNodes == null)
            {
                systemDataFeedback.Log("CC_COMPILE_ERROR_ERRORID", s_ErrorPNDriverXml);
                return null;
            }
            List<XmlNode> objectList = new List<XmlNode>();
            foreach(XmlNode item in objectNodes)
            {
                objectList.Add(item);
            }
            foreach(XmlNode objectItem in objectList)
            {
                bool considerObject = false;
                XmlNode n = objectItem.SelectSingleNode("./ClassRID");
                if(n == null)
                {
                    systemDataFeedback.Log("CC_COMPILE_ERROR_ERRORID", s_ErrorPNDriverXml);
                    return null;
                }
                String rid = n.InnerText;
                // Each object is kept only if its ClassRID equals one of classRids. An empty array
                // therefore removes every object, because considerObject stays false.
                foreach(String s in classRids)
                {
                    // When it is PniosADpter directly selected for Submodule in HSP, there will be a CP object
                    // The original logic is checking the parent LogicalDeviceType however since we don't need the specific
                    // CP we'll just look for CP
                    if (rid == "3589")
                    {
                        // This looks up the first object with ClassRID 3589 in the document, not
                        // necessarily objectItem. The object is kept only when that object's
                        // parent element has ClassRID 6.
                        XmlNode objectNode = asom.SelectSingleNode("//Object[ClassRID='" + rid + "']");
                        if (objectNode == null || objectNode.ParentNode == null)
                        {
                            systemDataFeedback.Log("CC_COMPILE_ERROR_ERRORID", s_ErrorPNDriverXml);
                            return null;
                        }
                        XmlNode parentRidNode = objectNode.ParentNode.SelectSingleNode("./ClassRID");
                        if (parentRidNode == null)
                        {
                            systemDataFeedback.Log("CC_COMPILE_ERROR_ERRORID", s_ErrorPNDriverXml);
                            return null;
                        }
                        else if (parentRidNode.InnerText == "6")
                        {
                            considerObject = true;
                            break;
                        }

                    }

                    // The check for rid 3589 runs again for every entry of classRids, so a 3589
                    // object whose parent is not 6 can still be kept by an exact match here.
                    if(rid.Equals(s))
                    {
                        considerObject = true;
                        break;
                    }
                }
                if(!considerObject)
                {
                    //When matching class id is not encountered in considered class lists, delete the corresponding node from xml
                    XmlNode objectNode = asom.SelectSingleNode("//Object[ClassRID='" + rid + "']");
                    if (objectNode == null || objectNode.ParentNode == null)
                    {
                        systemDataFeedback.Log("CC_COMPILE_ERROR_ERRORID", s_ErrorPNDriverXml);
                        return null;
                    }
                    objectNode.ParentNode.RemoveChild(objectNode);
                }
                else
                {
                    bool isKeyIncluded = false;
                    bool isLinkRequired = false;
                    bool isRidIncluded = false;
                    //Create list of objects for which specified variables are required 
                    List<string> aidList = new List<string>();

                    // Maps each kept class to the variable AIDs it retains and to whether Key,
                    // Link and RID survive. Any class not listed keeps no variables, and its Key,
                    // Link and RID are removed.
                    switch (rid)
                    {
                        case "2137": aidList.Add("2266"); break;
                        case "2131": aidList.Add("2266"); break;
                        case "2166":
                            //Adding reserved slot information only for HSP_2.2
                            if (AttributeUtilities.CheckFwVersionCPU(cpu.ConfigObject.CoreObject, 2, 2) < 0)
                            {
                                break;
                            }
                            aidList.Add("2360"); break;
                        case "2285": isKeyIncluded = true; isLinkRequired = true; aidList.Add("2266"); aidList.Add("2370"); break;
                        case "2386": isKeyIncluded = true; aidList.Add("2266"); aidList.Add("2370"); break;
                        case "2400": aidList.Add("2266"); aidList.Add("4081"); isRidIncluded = true; break;
                        case "2395": isKeyIncluded = true; aidList.Add("2266"); aidList.Add("2258"); aidList.Add("4086"); break;
                        case "2369": isKeyIncluded = true; break;
                        case "3589": aidList.Add("3587"); break;
                        case "8497": isKeyIncluded = true; aidList.Add("2266"); aidList.Add("2370"); break;
                        case "3328":
                        case "2998":
                        case "2394": isKeyIncluded = true; aidList.Add("2266"); aidList.Add("2370"); aidList.Add("7738"); aidList.Add("2316"); break;
                        case "2286": isKeyIncluded = true; aidList.Add("2266"); aidList.Add("2258"); aidList.Add("4086"); break;
                        default: break;
                    }
                    if (objectItem.ParentNode == null)
                    {
                        systemDataFeedback.Log("CC_COMPILE_ERROR_ERRORID", s_ErrorPNDriverXml);
                        return null;
                    }

                    if (rid.Equals("2166"))
                    {
                        // For class 2166 the grandparent node is handed to ReplaceChild and
                        // swapped for the stripped object itself, so objectItem moves up two
                        // levels and its old grandparent is dropped. This needs three levels of
                        // ancestors, and a missing one throws NullReferenceException.
                        XmlNode objectparentNode = objectItem.ParentNode.ParentNode;
                        objectItem.ParentNode.ParentNode.ParentNode.ReplaceChild(StripVariables(objectItem, aidList, isKeyIncluded, isLinkRequired, isRidIncluded, systemDataFeedback), objectparentNode);
                    }
                    else
                    {
                        // StripVariables returns null when Flags or an AID is missing. It also
                        // logs an error in that case, and ReplaceChild then throws instead of
                        // returning.
                        objectItem.ParentNode.ReplaceChild(StripVariables(objectItem, aidList, isKeyIncluded, isLinkRequired, isRidIncluded, systemDataFeedback), objectItem);

                        //Prepend ModuleLean object with GSDML file name
                        if (PNDriverNavigationUtilities.GsdFileNames.Count > 0 && rid.Equals("2395") && objectItem.Attributes != null)
                        {
                            string name = objectItem.Attributes["Name"].Value;
                            string gsdFile;
                            if (PNDriverNavigationUtilities.GsdFileNames.TryGetValue(name, out gsdFile))
                            {
                                XmlElement gsdFileElement = asom.CreateElement("GSDMLFile");
                                gsdFileElement.InnerText = gsdFile;
                                objectItem.PrependChild(gsdFileElement);
                            }
                        }
                    }
                }
            }
            // Returns the same instance that was passed in, with its content replaced and trimmed
            // in place.
            return asom;
        }

        /// <summary>
        /// Method to strip the variables and attributes which are not required in Adapter.xml and retain the
        /// required ones
        /// </summary>
        /// <param name="objectItem">Current object item</param>
        /// <param name="aidList">List of aids which should be retained in this object</param>
        /// <param name="isKeyIncluded">Flag to indicate whether to retain Key </param>
        /// <param name="isLinkRequired">Flag to indicate whether to retain Link</param>
        /// <param name="isRidIncluded">Flag to indicate whether to retain RID</param>
        /// <param name="systemDataFeedback">Common SystemData Logger</param>
        /// <returns>object xmlnode with only required variables and attributes</returns>
        private static XmlNode StripVariables(XmlNode objectItem, List<string> aidList, bool isKeyIncluded, bool isLinkRequired, bool isRidIncluded, SystemDataFeedback systemDataFeedback)
        {
            //Update ClassRID with level of pre-defined hierarchy
            XmlNode classRidNode = objectItem.SelectSingleNode("./ClassRID");
            if (classRidNode != null)
            {
                string level;
                // Any ClassRID missing from RidDictionary leaves level null, and setting InnerText
                // to null empties the element. For example, 2131 or 2137 become empty, while 2395
                // becomes 6.
                RidDictionary.TryGetValue(classRidNode.InnerText, out level);
                classRidNode.InnerText = level;
            }

            //Update the RID and remove if required
            XmlNode ridNode = objectItem.SelectSingleNode("./RID");
            if (ridNode != null && ridNode.ParentNode != null && !isRidIncluded)
            {
                ridNode.ParentNode.RemoveChild(ridNode);
            }

            //Remove the flags attribute
            XmlNode flagNode = objectItem.SelectSingleNode("./Flags");
            // Every kept object must carry a Flags element, or the whole parse fails.
            if (flagNode == null || flagNode.ParentNode == null)
            {
                systemDataFeedback.Log("CC_COMPILE_ERROR_ERRORID", s_ErrorPNDriverXml);
                return null;
            }
            flagNode.ParentNode.RemoveChild(flagNode);

            //Update the attribute 'Key' with level of pre-defined hierarchy and remove if required
            XmlNode keyNode = objectItem.SelectSingleNode("./Key");
            if (keyNode != null && keyNode.ParentNode != null && !isKeyIncluded)
            {
                keyNode.ParentNode.RemoveChild(keyNode);
            }
            else if (keyNode != null && keyNode.ParentNode != null && isKeyIncluded)
            {
                string level;
                // The first attribute of Key is taken as the key id, for example 2357 becomes 1.
                // An id not in KeyAidDictionary sets the value to null, which XmlAttribute turns
                // into an empty string.
                string key = keyNode.Attributes[0].Value;
                KeyAidDictionary.TryGetValue(key, out level);
                keyNode.Attributes[0].Value = level;
            }

            //If link element is not required, remove it else retain only the specific link element containing ILinkExecutionUnit
            XmlNodeList linkNodes = objectItem.SelectNodes("./Link");
            if (linkNodes != null)
            {
                foreach (XmlNode linkNode in linkNodes)
                {
                    if (linkNode != null && linkNode.ParentNode != null)
                    {
                        if (!isLinkRequired)
                        {
                            linkNode.ParentNode.RemoveChild(linkNode);
                        }
                        else
                        {
                            XmlNode aidNode = linkNode.SelectSingleNode("./AID");
                            // A Link with no AID child is kept unchanged. Only the Link with AID
                            // 2381 is kept, and it is renumbered to 16.
                            if(aidNode != null && aidNode.InnerText != "2381" && linkNode.ParentNode != null)
                            {
                                linkNode.ParentNode.RemoveChild(linkNode);
                            }
                            else if (aidNode != null && aidNode.InnerText == "2381" && linkNode.ParentNode != null)
                            {
                                string level;
                                LinkAidDictionary.TryGetValue(aidNode.InnerText, out level);
                                aidNode.InnerText = level;
                            }
                        }
                    }
                }
            }

            //Go through all the variable elements to remove the required one and update the AID of required ones by the level of AID in pre-defined hierarchy
            XmlNodeList variableNodes = objectItem.SelectNodes("./Variable");
            if (variableNodes == null)
            {
                systemDataFeedback.Log("CC_COMPILE_ERROR_ERRORID", s_ErrorPNDriverXml);
                return null;
            }
            foreach (XmlNode variableNode in variableNodes)
            {
                bool isAidInList = false;
                XmlNode aidNode = variableNode.SelectSingleNode("./AID");
                if (aidNode == null)
                {
                    systemDataFeedback.Log("CC_COMPILE_ERROR_ERRORID", s_ErrorPNDriverXml);
                    return null;
                }
                string aid = aidNode.InnerText;
                // For AID 2316 every Element is renumbered through AidDictionary, and elements
                // keyed 4290 or 4291 are removed. This happens before the aidList check, so when
                // 2316 is not in the list the whole variable is dropped anyway.
                if(aid == "2316")
                {
                    string level;
                    foreach(XmlNode node in variableNode.SelectNodes("./Value/Element"))
                    {
                        string key = node.Attributes[0].Value;
                        AidDictionary.TryGetValue(key, out level);
                        if(key == "4290" || key == "4291")
                        {
                            // The node stays detached but is still processed afterwards, which
                            // only changes its attribute. Looping over SelectNodes results keeps
                            // the removal from affecting the iteration.
                            node.ParentNode.RemoveChild(node);
                        }
                        if (!string.IsNullOrEmpty(level))
                        {
                            node.Attributes[0].Value = level;
                        }
                    }
                }
                foreach(string s in aidList)
                {
                    if (aid.Equals(s))
                    {
                        isAidInList = true;
                        //Replace the retained entity with structure without valuetype prefix
                        XmlNode updatedNode = objectItem.SelectSingleNode("./Variable[AID='" + aid + "']");
                        // Update the AID to the Level
                        XmlNode auxAidNode = updatedNode.SelectSingleNode("./AID");
                        if (auxAidNode != null)
                        {
                            string level;
                            // The AID is replaced before RemoveValuetypePrefix runs. An AID
                            // missing from AidDictionary becomes empty.
                            AidDictionary.TryGetValue(auxAidNode.InnerText, out level);
                            auxAidNode.InnerText = level;
                        }
                        if (updatedNode == null || updatedNode.ParentNode == null)
                        {
                            break;
                        }
                        updatedNode.ParentNode.ReplaceChild(RemoveValuetypePrefix(updatedNode), updatedNode);                       
                        break;
                    }
                }
                if(!isAidInList)
                {
                    // Removes the first variable with this AID. Renumbered AIDs such as 10 cannot
                    // collide here, because each original AID is removed or renumbered only once.
                    XmlNode removableNode = objectItem.SelectSingleNode("./Variable[AID='" + aid + "']");
                    if (removableNode != null && removableNode.ParentNode != null)
                    {
                        removableNode.ParentNode.RemoveChild(removableNode);
                    }
                }
            }
            return objectItem;
        }

        /// <summary>
        /// Method to remove ValueType element in Value
        /// </summary>
        /// <param name="variable">Update variable xmlnode</param>
        /// <returns>Updated variable xmlnode without valuetype</returns>
        private static XmlNode RemoveValuetypePrefix(XmlNode variable)
        {
            XmlNode valueNode = variable.SelectSingleNode("./Value");
            if(valueNode != null && valueNode.Attributes != null)
            {
                if(valueNode.Attributes["RID"] != null)
                {
                    valueNode.Attributes.Remove(valueNode.Attributes["RID"]);
                }

                // Throws if Value has fewer than two attributes once RID has been removed.
                string name = valueNode.Attributes[1].Value;
                valueNode.Attributes[1].Value = name.Substring(name.IndexOf("_", StringComparison.InvariantCultureIgnoreCase) + 1);

                XmlNodeList elements = valueNode.SelectNodes("./Element");
                if (elements != null && elements.Count != 0)
                {
                    foreach (XmlNode element in elements)
                    {
                        if(element != null && element.Attributes != null)
                        {
                            name = element.Attributes[2].Value;
                            element.Attributes[2].Value = name.Substring(name.IndexOf("_", StringComparison.InvariantCultureIgnoreCase) + 1);
                        }
                    }
                }
            }
            return variable;
        }

        //Dictionary holding RID and hierarchy level of each object
        private static readonly Dictionary<string, string> RidDictionary =
        new Dictionary<string, string>
        {
            {"2496", "1"},
            {"2166", "2"},
            {"2285", "3"},
            {"2386", "4"},
            {"2400", "5"},
            {"2395", "6"},
            {"2369", "7"},
            {"3328", "8"},
            {"2394", "9"},
            {"2998", "10"},
            {"3589", "11"},
            {"8497", "12"},
            {"2286", "13"}
        };

        //Dictionary holding AID and hierarchy level of each entity
        private static readonly Dictionary<string, string> AidDictionary =
            new Dictionary<string, string>
        {
            {"2258", "4"},
            {"2316", "5"},
            {"3496", "6"},
            {"3497", "7"},
            {"3498", "8"},
            {"3499", "9"},
            {"2266", "10"},
            {"2370", "11"},
            {"3587", "12"},
            {"4086", "13"},
            {"7738", "14"},
            {"4081", "15"},
            {"2360", "17"}
        };

        //Dictionary holding Key and hierarchy level of each key
        private static readonly Dictionary<string, string> KeyAidDictionary =
            new Dictionary<string, string>()
        {
            {"2357", "1"},
            {"2393", "2"},
            {"2293", "3"}
        };

        //Dictionary holding AID and hierarchy level of link object
        private static readonly Dictionary<string, string> LinkAidDictionary =
            new Dictionary<string, string>()
        {
            {"2381", "16"}
        };

    }
}
