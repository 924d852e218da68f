/*
 * Fetches the enterprise's available languages from a SOAP provisioning service and adds them to
 * the application-wide language list. SendAvailableLanguageRequest builds the request through
 * XmlAvailableLanguageRequest, posts it with the inherited PostXmlData, then parses the reply.
 * Each "language" element becomes an AvailableLanguagesModel appended to
 * WallBoardApp.Instance.AvailableLanguageList. The method returns true only when the reply's first
 * "success" element reads exactly "true". Errors are logged through WallBoardApp rather than
 * thrown.
 */
using System;
using System.Xml;

namespace UnityDashboard
{
    /// <summary>
    /// Gets the Available Languages and stores them
    /// </summary>
    public class AvailableLanguage : Backend
    {
        #region Fields
        /// <summary>
        /// Proivision URL to Get Available Languages for an enterprise
        /// </summary>
        readonly string urlforAvailableLanguage = "https://portal.provisioning.example/ProvisionService/Branding.asmx?op=GetAvailableLanguages";

        /// <summary>
        /// Provision to Get Available Languages for an enterprise
        /// </summary>
        readonly string xmlAvailableLanguage = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><GetAvailableLanguages xmlns=\"http://provisioning.example\" /></soap:Body></soap:Envelope>";
        #endregion

        #region Private Methods
        /// <summary>
        /// Create Available Language request XML
        /// </summary>
        /// <returns>XML to Get Available Languages</returns>
        private string XmlAvailableLanguageRequest()
        {
            // Parsing the constant envelope checks that it is well-formed XML before it is sent;
            // if parsing fails, null is returned.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlAvailableLanguage);
                WallBoardApp.LogLanguage("XmlAvailableLanguageRequest", "Loaded");
                return doc.OuterXml;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("AvailableLanguage", "XmlAvailableLanguageRequest", ex);
                return null;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Post method for Available Language Request and save response accordingly
        /// </summary>
        public bool SendAvailableLanguageRequest()
        {
            // Stays false unless a "success" element is found, so an empty reply, a reply without
            // that element, or an exception before it is read all yield false.
            bool status = false;
            try
            {
                WallBoardApp.LogLanguage("SendAvailableLanguageRequest", "Started");
                string Query = XmlAvailableLanguageRequest();
                WallBoardApp.LogLanguage("Request", Query);
                string res = PostXmlData(urlforAvailableLanguage, Query);
                WallBoardApp.LogLanguage("Response", res);


                XmlDocument doc = new XmlDocument();
                // A null resolver keeps LoadXml from fetching external DTDs or entities that the
                // response might reference.
                doc.XmlResolver = null;
                WallBoardApp.LogLanguage("SendAvailableLanguageRequest", "before LoadXml");
                if (!string.IsNullOrWhiteSpace(res))
                {
                    doc.LoadXml(res);
                    WallBoardApp.LogLanguage("SendAvailableLanguageRequest", "after LoadXml");

                    #region Availability Language response XML parsing
                    // An "errorMessage" element is only logged and does not change the result; the
                    // outcome depends solely on "success".
                    if (doc.GetElementsByTagName("errorMessage").Count > 0)
                    {
                        XmlNodeList errorString = doc.GetElementsByTagName("errorMessage");
                        string errorResponse = errorString[0].InnerText;
                        WallBoardApp.LogLanguage("SendAvailableLanguageRequest - ErrorResponse tag value :", errorResponse);
                    }

                    if (doc.GetElementsByTagName("success").Count > 0)
                    {
                        WallBoardApp.LogLanguage("SendAvailableLanguageRequest", "success");
                        XmlNodeList success = doc.GetElementsByTagName("success");
                        // The comparison is exact and case-sensitive, so "True" or " true" gives
                        // false; only the first "success" element found is used.
                        status = success[0].InnerText == "true";

                        if (status)
                        {
                            // If success is true but no "language" elements exist, this branch is
                            // skipped and true is still returned at the end.
                            if (doc.GetElementsByTagName("language").Count > 0)
                            {
                                XmlNodeList languages = doc.GetElementsByTagName("language");
                                foreach (XmlNode language in languages)
                                {
                                    string availableLanguadeISOCode = "";
                                    string availableLanguageName = "";
                                    bool isLeftToright = false;
                                    // A missing isoCode, name or isLeftToRight attribute throws a
                                    // NullReferenceException, which the catch handles. Because
                                    // status was already set, true can still be returned with only
                                    // part of the list added.
                                    availableLanguadeISOCode = language.Attributes["isoCode"].Value;
                                    availableLanguageName = language.Attributes["name"].Value;
                                    // Any value other than the exact string "true" means
                                    // right-to-left; for example "false", "1" and "TRUE" all give
                                    // false.
                                    isLeftToright = language.Attributes["isLeftToRight"].Value == "true" ? true : false;
                                    // Entries are appended to the shared list without clearing it
                                    // first, so each successful call adds every language again.
                                    WallBoardApp.Instance.AvailableLanguageList.Add(new AvailableLanguagesModel(availableLanguadeISOCode, availableLanguageName, isLeftToright));
                                    WallBoardApp.LogLanguage("languages", availableLanguadeISOCode + "::" + availableLanguageName + ":::" + isLeftToright.ToString());
                                }
                                return status;
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    WallBoardApp.LogInfo("AvailableLanguage Response is null");
                }
                return status;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("AvailableLanguage", "SendLanguageRequest", ex);
                return status;
            }
        }
        #endregion
    }
}
