/*
 * Fetches the dashboard's phrases for one language from a SOAP web service and loads them into
 * WallBoardApp.Instance.SelectedLanguageDictionary. SendLanguageTagRequest fills the isoCode
 * element of a fixed envelope and posts it through the inherited PostXmlData. On a successful
 * reply it saves the raw response to a file in the Language folder, then reads the tag and text of
 * every phrase element.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace UnityDashboard
{
    public class LanguageTagRequest : Backend
    { 
        #region Private data

        private readonly string urlforLanguageTag = "https://portal.example/ValledorProvision/Branding.asmx?op=GetLanguagePhrasesForDashboard";

        /// <summary>
        /// Assigned only when a response contains a success element; otherwise it keeps the value
        /// from the previous call.
        /// </summary>
        private bool LanguageTagResponseSuccess { get; set; }
        
        private string ErrorResponse { get; set; }                

        /// <summary>
        /// Fixed envelope with an empty isoCode element, filled per call by XmlLanguageTagRequest.
        /// </summary>
        private readonly string xmlLanguageTag = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><GetLanguagePhrasesForDashboard xmlns=\"http://kakaposystems.com\"><isoCode></isoCode></GetLanguagePhrasesForDashboard></soap:Body></soap:Envelope>";

        #endregion

        #region Private Methods
        
        /// <summary>
        /// Returns the template text with isoCode set to the selected language through XmlHelper,
        /// or null after logging if loading or setting fails.
        /// </summary>
        private string XmlLanguageTagRequest(string selectedLanguage)
        {
            try
            {
                XmlDocument myxmlLanguageTag = new XmlDocument();
                myxmlLanguageTag.LoadXml(xmlLanguageTag);
                XmlHelper.SetElementValue(myxmlLanguageTag, "isoCode", selectedLanguage);


                return myxmlLanguageTag.OuterXml;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("AvailableLanguage", "XmlAvailableLanguageRequest", ex);

                return null;
            }
        }

        #endregion Private Methods

        #region Public methods

        public void SendLanguageTagRequest(string SelectedLanguage)
        {
            try
            {
                string data = XmlLanguageTagRequest(SelectedLanguage);
                WallBoardApp.LogLanguage("Request", data);

                string response = this.PostXmlData(urlforLanguageTag, data);
                WallBoardApp.LogLanguage("Response", response);

                // Path.Combine with a single argument returns it unchanged, so this is
                // AppFolderPath plus "\Language". The folder is created even when the request
                // failed.
                string pathForLanguage = Path.Combine(WallBoardApp.Instance.AppFolderPath + "\\Language"); 
                if (!Directory.Exists(pathForLanguage))
                {
                    Directory.CreateDirectory(pathForLanguage);
                }

                if (!string.IsNullOrWhiteSpace(response))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(response);

                    // The error text is logged, but processing still goes on to check the success
                    // element.
                    if (xmlDoc.GetElementsByTagName("errorMessage").Count > 0)
                    {
                        XmlNodeList errorMessage = xmlDoc.GetElementsByTagName("errorMessage");
                        ErrorResponse = errorMessage[0].InnerText;                        
                        WallBoardApp.LogLanguage("Response", ErrorResponse);
                    }

                    if (xmlDoc.GetElementsByTagName("success").Count > 0)
                    {
                        XmlNodeList success = xmlDoc.GetElementsByTagName("success");
                        // Only the exact text "true" counts; "True" gives false.
                        LanguageTagResponseSuccess = success[0].InnerText == "true";
                        if (LanguageTagResponseSuccess)
                        {
                            // The raw response is stored as the language name plus ".txt", for
                            // example fr.txt, replacing any earlier copy.
                            File.WriteAllText(pathForLanguage + "\\" + SelectedLanguage + ".txt", response);
                            if (xmlDoc.GetElementsByTagName("phrase").Count > 0)
                            {
                                XmlNodeList phraseList = xmlDoc.GetElementsByTagName("phrase");
                                foreach (XmlNode node in phraseList)
                                {
                                    string tag = "";
                                    string innerText = "";
                                    // A phrase without a tag attribute throws here, which ends the
                                    // loop and is caught by the outer handler.
                                    tag = node.Attributes["tag"].Value;
                                    innerText = node.InnerText;
                                    // Existing tags are kept, so the first value loaded for a tag
                                    // wins, and a later call for another language only adds tags
                                    // that are new.
                                    if (!WallBoardApp.Instance.SelectedLanguageDictionary.ContainsKey(tag))
                                    {
                                        WallBoardApp.Instance.SelectedLanguageDictionary.Add(tag, innerText);
                                    }
                                }
                            }
                        }
                        // Logged whenever a success element exists, even when its value was not
                        // "true".
                        WallBoardApp.LogInfo("Unity Dashboard language tag added to SelectedLanguageDictionary");
                    }
                }
                else
                {
                    WallBoardApp.LogInfo("GetLanguagePhrasesForDashboard Response is null");
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("LanguageTagRequest", "SendLanguageTagRequest", ex);
            }
        }
        #endregion
    }
}
