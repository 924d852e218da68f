/*
 * Fetches per-user branding settings from a provisioning SOAP service and loads them into this
 * object's public properties. SendBrandingRequest drives the flow: it sends one request with an
 * empty user id to read the licenseDashboardUsingUUID flag, then a second with either the settings
 * login id or the system MAC address. SendingBrandingRequest posts the envelope that
 * XmlBrandingRequest builds and unwraps the inner result string. A successful result is
 * DES-encrypted and cached in Branding.txt in a per-user folder, and that cache is decrypted and
 * used when no live response arrives. GetTLSversion and GetXSIApplicationId turn raw fields into
 * property values with defaults.
 */
namespace UnityDashboard
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Security.Authentication;
    using System.Xml;
    using System.Xml.Linq;

    public class Branding : Backend
    {
        #region Private Fields

        /// <summary>
        /// Endpoint that receives the POST; the query string names the operation that the envelope
        /// body calls.
        /// </summary>
        private readonly string urlforBrandingServer = "https://portal.example/Provision/Branding.asmx?op=GetReducedBrandStringForUser";

        /// <summary>
        /// Template envelope with empty serverHostName and userId elements that XmlBrandingRequest
        /// fills in; it is reparsed on every call, so the template text itself never changes.
        /// </summary>
        private readonly string xmlBranding = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><GetReducedBrandStringForUser xmlns=\"http://provisioning.example\"><serverHostName></serverHostName><userId></userId></GetReducedBrandStringForUser></soap:Body></soap:Envelope>";

        #endregion

        #region Private Properties

        /// <summary>
        /// Success attribute of the last parsed response; it persists between calls, so any path
        /// that parses nothing returns the value from an earlier call, or false if there was none.
        /// </summary>
        private bool BrandingResponseSuccess { get; set; }

        #endregion

        #region Public Properties

        public string LogoPath { get; set; }

        public string LogoUrl { get; set; }

        public string XSIApplicationId { get; set; }

        public string InstantMessageDomain { get; set; }

        public bool OciIsSecure { get; set; }

        public string OciOverTlsServerHostName { get; set; }

        public string OciOverTlsServerPort { get; set; }

        /// <summary>
        /// Set through GetTLSversion, so it is never left unset after a parse and falls back to
        /// Tls12.
        /// </summary>
        public SslProtocols OciOverTlsSecurityProtocol { get; set; }

        public string CtiServerHost { get; set; }

        public string CtiServerPort { get; set; }

        public bool CtiIsSecure { get; set; }

        public string CtiOverTlsServerHostName { get; set; }

        public string CtiOverTlsServerPort { get; set; }

        public SslProtocols CtiOverTlsSecurityProtocol { get; set; }

        /// <summary>
        /// Read on both passes of SendBrandingRequest; this stored value comes from the final
        /// response, which may differ from the flag that chose the identifier.
        /// </summary>
        public bool licenseDashboardUsingUUID { get; set; }

        //Voip

        public string voipServerPort { get; set; }

        public string replacementVoipServer { get; set; }

        //IM

        public string IMServerHost { get; set; }

        /// <summary>
        /// Defaults to 2208 when messagingServerPort is absent from the response.
        /// </summary>
        public int IMserverPort { get; set; }

        /// <summary>
        /// Defaults to 180.0 when keepAliveCycle is absent from the response.
        /// </summary>
        public double IMkeepAliveInterval { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the request envelope as a string, or null after logging if loading or filling
        /// the template throws.
        /// </summary>
        private string XmlBrandingRequest(string serverHostName, string userid)
        {
            try
            {
                XmlDocument requestxmlBranding = new XmlDocument();
                // A fresh document per call keeps one request's values from leaking into the next.
                requestxmlBranding.LoadXml(this.xmlBranding);
                XmlHelper.SetElementValue(requestxmlBranding, "serverHostName", serverHostName);
                XmlHelper.SetElementValue(requestxmlBranding, "userId", userid);
                WallBoardApp.LogBrand("XmlBrandingRequest", "Loaded");
                // OuterXml serialises the whole filled envelope, including the XML declaration
                // node.
                return requestxmlBranding.OuterXml;
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("Branding", "XmlBrandingRequest", e);
                return null;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sending Branding Request using url branding Server.
        /// </summary>
        /// <returns>Branding Response</returns>
        public string SendingBrandingRequest(string serveraddress, string userid)
        {
            // Starts empty, so a blank reply returns string.Empty while an exception returns null;
            // SendBrandingRequest treats both as failure.
            string brandingResponse = string.Empty;
            try
            {
                WallBoardApp.LogBrand("SendBrandingRequest", "start");
                string xmlData = this.XmlBrandingRequest(serveraddress, userid);
                WallBoardApp.LogBrand("Request", xmlData);
                // PostXmlData is inherited from Backend and returns the raw SOAP reply text.
                string response = this.PostXmlData(this.urlforBrandingServer, xmlData);
                WallBoardApp.LogBrand("Response", response);
                if (!string.IsNullOrWhiteSpace(response))
                {
                    XDocument xdoc = XDocument.Parse(response);
                    // Both namespace URIs must match the reply exactly, or the lookups below find
                    // nothing.
                    XNamespace xmlns = "http://schemas.xmlsoap.org/soap/envelope/";
                    XNamespace xnamespace = "http://provisioning.example";
                    // Each Single requires exactly one matching element, and zero or several throw
                    // into the catch, which returns null; the Result text is itself an XML
                    // document that the caller parses for a brandingResponse element.
                    brandingResponse = xdoc.Descendants(xmlns + "Envelope").Single().Descendants(xmlns + "Body").Single().Descendants(xnamespace + "GetReducedBrandStringForUserResponse").Single().Descendants(xnamespace + "GetReducedBrandStringForUserResult").Single().Value;
                    WallBoardApp.LogBrand("SendBrandingRequest", brandingResponse);
                }
                else
                    WallBoardApp.LogInfo("Branding Response is null");

                return brandingResponse;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Branding", "SendingBrandingRequest", ex);
                return null;
            }
        }

        #region Xml Related API Services

        /// <summary>
        ///  Sending Branding Request using url branding Server
        /// </summary>
        /// <returns>Boolean</returns>
        public bool SendBrandingRequest(string serveraddress, string loginId)
        {
            try
            {
                // One codec instance both decrypts the cached file and encrypts the fresh response
                // for storage.
                DESCodec desCodec = new DESCodec();
                // This first pass sends an empty user id and is used only to learn whether to
                // identify by login id or by MAC address.
                string decryptedResponse = this.SendingBrandingRequest(serveraddress, string.Empty);


                if (decryptedResponse != null && decryptedResponse != string.Empty)
                {
                    WallBoardApp.LogBrand("Initial branding response is not null or empty::::", decryptedResponse);

                    XDocument doc = XDocument.Parse(decryptedResponse);
                    // A missing flag counts as false; a value bool.Parse rejects (anything other
                    // than true or false, case-insensitive) throws into the outer catch.
                    bool licenseUUID = doc.Descendants("brandingResponse").Single().Descendants("licenseDashboardUsingUUID").Any() ? bool.Parse(doc.Descendants("brandingResponse").Single().Descendants("licenseDashboardUsingUUID").Single().Value) : false;

                    // The second reply replaces the first, so if it fails, the cached file is used
                    // even though the first pass succeeded.
                    if (licenseUUID)
                        decryptedResponse = this.SendingBrandingRequest(serveraddress, WallBoardApp.Instance.ObjSettings.LoginID);
                    else
                        decryptedResponse = this.SendingBrandingRequest(serveraddress, WallBoardApp.Instance.ObjSettings.SystemMacAddress);
                }

                // Per-user folder under the app folder, built with a backslash separator; it is
                // created before both the cache read and the cache write.
                string filePath = Path.Combine(WallBoardApp.Instance.AppFolderPath, WallBoardApp.Instance.LastLoginUser + "\\Branding");
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                    WallBoardApp.LogInfo("Create a folder Branding for storing branding response");
                }

                // Fallback when both live passes gave nothing: decrypt the last cached success.
                // With no file the response stays empty and the else branch returns the earlier
                // flag.
                if (decryptedResponse == null || decryptedResponse == string.Empty)
                {
                    if (File.Exists(Path.Combine(filePath, "Branding.txt")))
                    {
                        string brandingFileResponse = File.ReadAllText(Path.Combine(filePath, "Branding.txt"));
                        decryptedResponse = desCodec.Decrypt(brandingFileResponse);

                        WallBoardApp.LogInfo("Branding Response Failed.Use Stored Response from text file Branding.txt");
                    }
                }

                if (decryptedResponse != null && decryptedResponse != string.Empty)
                {
                    // Encrypting before parsing caches the exact response text, which a later
                    // fallback decrypts and parses the same way.
                    var encryptedResponse = desCodec.Encrypt(decryptedResponse);

                    XDocument xdoc = XDocument.Parse(decryptedResponse);
                    // The Success attribute is required: if it is absent, .Value is read from null
                    // and the catch runs; the flag is set before any property is filled.
                    this.BrandingResponseSuccess = bool.Parse(xdoc.Descendants("brandingResponse").Single().Attribute("Success").Value);
                    // Only successful responses are cached, so a failed reply never overwrites a
                    // good Branding.txt. A write error is logged and parsing continues.
                    if (this.BrandingResponseSuccess == true)
                    {
                        try
                        {
                            File.WriteAllText(Path.Combine(filePath, "Branding.txt"), encryptedResponse);
                            WallBoardApp.LogInfo("Branding Response Success Stored Response into a text file Branding.txt");
                        }
                        catch (Exception e)
                        {
                            WallBoardApp.LogException("Branding", "SendBrandingRequest", e);
                        }
                    }

                    // logoPath is the one required element: Single throws if it is missing, and
                    // the catch then returns the flag already set, with the properties below
                    // keeping their old values.
                    this.LogoPath = xdoc.Descendants("brandingResponse").Single().Descendants("logoPath").Single().Value;
                    // Optional elements follow one pattern: Any() then Single(), so an absent
                    // element gives the default, but a duplicate still throws.
                    this.LogoUrl = xdoc.Descendants("brandingResponse").Single().Descendants("logoUrl").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("logoUrl").Single().Value : string.Empty;
                    this.InstantMessageDomain = xdoc.Descendants("brandingResponse").Single().Descendants("instantMessageDomain").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("instantMessageDomain").Single().Value : string.Empty;
                    string brandingXSIAppId = xdoc.Descendants("brandingResponse").Single().Descendants("xsiApplicationId").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("xsiApplicationId").Single().Value : string.Empty;
                    // Applies the fixed fallback id when the response gives none.
                    this.GetXSIApplicationId(brandingXSIAppId);
                    this.OciIsSecure = xdoc.Descendants("brandingResponse").Single().Descendants("ociIsSecure").Any() ? bool.Parse(xdoc.Descendants("brandingResponse").Single().Descendants("ociIsSecure").Single().Value) : false;
                    this.OciOverTlsServerHostName = xdoc.Descendants("brandingResponse").Single().Descendants("ociOverTlsServerHostName").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("ociOverTlsServerHostName").Single().Value : string.Empty;
                    this.OciOverTlsServerPort = xdoc.Descendants("brandingResponse").Single().Descendants("ociOverTlsServerPort").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("ociOverTlsServerPort").Single().Value : string.Empty;
                    string ociOverTlsSecurityProtocol = xdoc.Descendants("brandingResponse").Single().Descendants("ociOverTlsSecurityProtocol").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("ociOverTlsSecurityProtocol").Single().Value : string.Empty;
                    // Raw text such as "tls11" becomes an SslProtocols value here, and the same
                    // mapping is used for CTI below.
                    this.OciOverTlsSecurityProtocol = this.GetTLSversion(ociOverTlsSecurityProtocol);

                    this.CtiServerHost = xdoc.Descendants("brandingResponse").Single().Descendants("ctiServerHost").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("ctiServerHost").Single().Value : string.Empty;
                    this.CtiServerPort = xdoc.Descendants("brandingResponse").Single().Descendants("ctiServerPort").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("ctiServerPort").Single().Value : string.Empty;
                    this.CtiIsSecure = xdoc.Descendants("brandingResponse").Single().Descendants("ctiIsSecure").Any() ? bool.Parse(xdoc.Descendants("brandingResponse").Single().Descendants("ctiIsSecure").Single().Value) : false;
                    this.CtiOverTlsServerHostName = xdoc.Descendants("brandingResponse").Single().Descendants("ctiOverTlsServerHostName").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("ctiOverTlsServerHostName").Single().Value : string.Empty;
                    this.CtiOverTlsServerPort = xdoc.Descendants("brandingResponse").Single().Descendants("ctiOverTlsServerPort").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("ctiOverTlsServerPort").Single().Value : string.Empty;
                    string ctiOverTlsSecurityProtocol = xdoc.Descendants("brandingResponse").Single().Descendants("ctiOverTlsSecurityProtocol").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("ctiOverTlsSecurityProtocol").Single().Value : string.Empty;
                    this.CtiOverTlsSecurityProtocol = this.GetTLSversion(ctiOverTlsSecurityProtocol);

                    this.licenseDashboardUsingUUID = xdoc.Descendants("brandingResponse").Single().Descendants("licenseDashboardUsingUUID").Any() ? bool.Parse(xdoc.Descendants("brandingResponse").Single().Descendants("licenseDashboardUsingUUID").Single().Value) : false;

                    this.voipServerPort = xdoc.Descendants("brandingResponse").Single().Descendants("voipServerPort").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("voipServerPort").Single().Value : string.Empty;
                    this.replacementVoipServer = xdoc.Descendants("brandingResponse").Single().Descendants("replacementVoipServer").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("replacementVoipServer").Single().Value : string.Empty;
                    this.IMServerHost = xdoc.Descendants("brandingResponse").Single().Descendants("messagingServerHost").Any() ? xdoc.Descendants("brandingResponse").Single().Descendants("messagingServerHost").Single().Value : string.Empty;
                    // int.Parse throws on non-numeric text, which aborts the rest of the parse
                    // through the catch.
                    this.IMserverPort = xdoc.Descendants("brandingResponse").Single().Descendants("messagingServerPort").Any() ? int.Parse(xdoc.Descendants("brandingResponse").Single().Descendants("messagingServerPort").Single().Value) : 2208;
                    this.IMkeepAliveInterval = xdoc.Descendants("brandingResponse").Single().Descendants("keepAliveCycle").Any() ? double.Parse(xdoc.Descendants("brandingResponse").Single().Descendants("keepAliveCycle").Single().Value) : 180.0;

                    WallBoardApp.LogBrand("BrandingResponseSuccess: ", this.BrandingResponseSuccess.ToString());
                    return this.BrandingResponseSuccess;
                }
                else
                {
                    // No live or cached response: nothing is parsed and the flag from a previous
                    // call is returned.
                    WallBoardApp.LogBrand("BrandingResponseSuccess", this.BrandingResponseSuccess.ToString());
                    return this.BrandingResponseSuccess;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Branding", "SendBrandingRequest", ex);
                // On failure the caller still gets the last known flag, not a forced false.
                return this.BrandingResponseSuccess;
            }
        }

        /// <summary>
        /// Maps a protocol name or code to SslProtocols: "tls" or "2" gives Tls, "tls11" or "3"
        /// gives Tls11, and anything else, including empty, "tls12" or "TLS", gives Tls12.
        /// </summary>
        private SslProtocols GetTLSversion(string tlsSecurityProtocol)
        {
            SslProtocols sslProtocol = SslProtocols.Tls12;
            try
            {
                // The comparisons are exact and case-sensitive, so "Tls" falls through to the
                // Tls12 default.
                if (tlsSecurityProtocol == "tls" || tlsSecurityProtocol == "2")
                {
                    sslProtocol = SslProtocols.Tls;
                }
                else if (tlsSecurityProtocol == "tls11" || tlsSecurityProtocol == "3")
                {
                    sslProtocol = SslProtocols.Tls11;
                }
                else
                {
                    sslProtocol = SslProtocols.Tls12;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Branding","GetTLSversion",ex);
            }
            return sslProtocol;
        }

        /// <summary>
        /// Sets XSIApplicationId from the branding value, or from a fixed id when that value is
        /// null or empty.
        /// </summary>
        private void GetXSIApplicationId(string brandingXSIAppId)
        {
            try
            {
                /*This Boadsoft Id should never change, as BAC gives Success for this Id */
                /* Hence we Code in out dashboard, So that even if there is an exception when reading brandingXSIAppId*/
                string broadsoftId = "com.broadsoft";
                if (!string.IsNullOrEmpty(brandingXSIAppId))
                {
                    this.XSIApplicationId = brandingXSIAppId;
                }
                else
                {
                    this.XSIApplicationId = broadsoftId;
                }

                // The raw branding value is logged, so the log shows an empty id when the fixed
                // fallback was applied.
                WallBoardApp.LogInfo("XSIApplicationId from branding: " + brandingXSIAppId);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Branding", "GetXSIApplicationId", ex);
            }
        }
        

        #endregion  Xml Related API Services

        #endregion //Public Methods

    }
}
