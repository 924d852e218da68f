/*
 * Asks a SOAP dashboard service which agents were previously reserved for a conversation and
 * records their ids on the queue's call center. XmlSerializer maps a dashboardResponse element
 * onto TransferredConversations, whose list holds the repeated value elements.
 * SendGetTransferredConversationsRequest builds the request with a checksum made by encrypting the
 * conversation id, posts it, gathers the returned strings into a set and adds that set to the call
 * center's TransferedConversationDictionary under the conversation id. An entry already present
 * for that id is kept, and queues missing from BWCallCenterDictionary are skipped.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace UnityDashboard
{
    /// <summary>
    /// This non-generic List differs from List&lt;T&gt; by arity, so List&lt;string&gt; below still
    /// names the generic collection.
    /// </summary>
    [XmlRoot(ElementName = "list")]
    public class List
    {
        /// <summary>
        /// Each repeated value element becomes one string, in document order.
        /// </summary>
        [XmlElement(ElementName = "value")]
        public List<string> Value { get; set; }
    }

    [XmlRoot(ElementName = "dashboardResponse")]
    public class TransferredConversations
    {
        [XmlElement(ElementName = "success")]
        public bool Success { get; set; }
        [XmlElement(ElementName = "list")]
        public List List { get; set; }
    }
    
    public class GetTransferedConversationList : Backend
    {
        #region Private Variables

        private readonly string urlforGetTransferredConversations = "https://portal.dashboard.example/ContactCenter/Dashboard.asmx?op=GetPreviouslyReservedAgentsForConversation";
        private string xmlGetTransferredConversations = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><GetPreviouslyReservedAgentsForConversation xmlns=\"http://dashboard.example\"><kempConversationId></kempConversationId><checksum></checksum></GetPreviouslyReservedAgentsForConversation></soap:Body></soap:Envelope>";
        #endregion

        #region Private Methods

        /// <summary>
        /// Fills the conversation id and a checksum made by encrypting that same id; on an
        /// exception it logs and returns null.
        /// </summary>
        private string XmlGetTransferredConversationsRequest(string kempConversationId)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlGetTransferredConversations);
                XmlHelper.SetElementValue(doc, "kempConversationId", kempConversationId);
                XmlHelper.SetElementValue(doc, "checksum", WallBoardApp.Instance.ObjDesCodec.Encrypt(kempConversationId));
                return doc.OuterXml;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("GetTransferedConversationList", "XmlGetTransferredConversationsRequest", ex);
                return null;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// kempId keys both the request and the stored entry, while QueueId only selects the call
        /// center; failures are logged, not thrown.
        /// </summary>
        public void SendGetTransferredConversationsRequest(string kempId, string QueueId)
        {
            try
            {               
                string xmlrequest = XmlGetTransferredConversationsRequest(kempId);
                WallBoardApp.LogPortal(true, "Transferred Conversations Request", xmlrequest);
                string response = PostXmlData(urlforGetTransferredConversations, xmlrequest);
                WallBoardApp.LogPortal(false, "Transferred Conversations Response", response);

                if (response != null)
                {
                    var doc = new XmlDocument();
                    // With no resolver, external resources referenced by the response are not
                    // fetched while loading.
                    doc.XmlResolver = null;
                    doc.LoadXml(response);
                    // GetElementsByTagName matches the qualified name, so only elements named
                    // exactly dashboardResponse, with no prefix, are read.
                    XmlNodeList elemList = doc.GetElementsByTagName("dashboardResponse");
                    foreach (XmlNode NodeXmlNode in elemList)
                    {
                        try
                        {
                            // A response without a list element leaves ts.List null; the resulting
                            // exception is caught below and nothing is stored for that node.
                            TransferredConversations ts = XmlHelper.DeserializeToObject<TransferredConversations>(NodeXmlNode.OuterXml);
                            HashSet<string> hashset = new HashSet<string>();
                            CallCenter cc = null;
                            // An empty list stores nothing, so the conversation gets no dictionary
                            // entry.
                            if (ts.List.Value.Count > 0)
                            {
                                // The call center is looked up before the loop; if QueueId is
                                // unknown, the set is still built but then discarded.
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(QueueId))
                                    cc = WallBoardApp.Instance.BWCallCenterDictionary[QueueId];

                                foreach (string str in ts.List.Value)
                                {
                                    try
                                    {
                                        // HashSet.Add returns false for a repeated id instead of
                                        // throwing, so duplicates collapse into one entry.
                                        hashset.Add(str);
                                    }
                                    catch (Exception e)
                                    {
                                        WallBoardApp.LogException("GetTransferedConversationList", "SendGetTransferredConversationsRequest-foreach", e);
                                    }
                                }      
                                
                                if(cc != null)
                                {
                                    // The first set stored for a conversation id wins; later
                                    // responses for the same id are ignored.
                                    if (!cc.TransferedConversationDictionary.ContainsKey(kempId))
                                    {
                                        cc.TransferedConversationDictionary.Add(kempId, hashset);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            WallBoardApp.LogException("GetTransferedConversationList", "SendGetTransferredConversationsRequest-foreach", e);
                        }
                    }
                }
                else
                {
                    WallBoardApp.LogInfo("Transferred Conversations Response is null");
                }
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("GetTransferedConversationList", "SendGetTransferredConversationsRequest", e);
            }
        }

        #endregion
    }
}
