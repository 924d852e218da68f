/*
 * Checks this dashboard's license against a remote SOAP service on a five-minute timer, and shuts
 * the app down when the license fails or changes. LicensingRequest fills an inner request from the
 * user profile, settings and branding, runs it through objDESCodec.Encrypt, and wraps it in an
 * envelope with XmlLicenseRequest1. It posts the envelope with PostXmlData from Backend, then
 * decodes and parses the reply into LicenseType, the expiry prompt, the enterprise flag and the
 * GUIDs. StartLicenseTimer hooks the timer to CheckLicensingin5minutes, which saves the current
 * type and calls LicensingRequest. It then acts on ResponseValue and the shared failure counter,
 * calling Disable and raising the two refresh events.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Linq;

namespace UnityDashboard
{
    /// <summary>
    /// This class is used in license verification
    /// </summary>
    public class Licensing : Backend
    {
        /// <summary>
        /// This delegate is called when want to update license type in about section
        /// </summary>
        public delegate void UpdateLicenseTypeInAbout();

        /// <summary>
        /// This delegate is called when want to update tree view in settings
        /// </summary>
        public delegate void UpdateTreeDisplayInSettings();

        /// <summary>
        /// This event will update the about section when this event called
        /// </summary>
        public event UpdateLicenseTypeInAbout updateLicenseTypeInAbout = () => { };

        /// <summary>
        /// This event will update tree view in settings section when this event called
        /// </summary>
        public event UpdateTreeDisplayInSettings updateTreeDisplayInSettings = () => { };

        /// <summary>
        /// Endpoint that LicensingRequest posts the wrapped request to through PostXmlData.
        /// </summary>
        private const string URLforLicensingServer =
      "https://licensing.example/update/license.asmx?op=GetUserLicense";
        /// <summary>
        /// Outer SOAP envelope; XmlLicenseRequest1 writes the encoded inner request as the text of
        /// licenseKey, and the reply parser looks for GetUserLicenseResult in the same tempuri.org
        /// namespace used here.
        /// </summary>
        private const string LicenseRequestXml1 =
      "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
      "<soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
      "<soap:Body>" +
      "<GetUserLicense xmlns=\"http://tempuri.org/\">" +
      "<licenseKey>" +
      "</licenseKey>" +
      "</GetUserLicense>" +
      "</soap:Body>" +
      "</soap:Envelope>";
        /// <summary>
        /// Inner request used when branding does not license by UUID; each empty element is filled
        /// by name in LicensingRequest, so names here must match the names passed to
        /// XmlHelper.SetElementValue.
        /// </summary>
        private const string LicenseRequestXml2 =
      "<KakapoDocument Protocol=\"KELP\" Version=\"1.0\">" +
      "<licenseRequest>" +
      "<userId></userId>" +
      "<userName></userName>" +
      "<phoneNumber></phoneNumber>" +
      "<groupName></groupName>" +
      "<resellerName></resellerName>" +
      "<serverHostName></serverHostName>" +
      "<applicationName></applicationName>" +
      "<applicationVersion></applicationVersion>" +
      "<isEnterprise></isEnterprise>" +
        "<isSecondGenerationLicense></isSecondGenerationLicense>" +
      "</licenseRequest>" +
      "</KakapoDocument>";
    /// <summary>
    /// Same inner request with an extra uuid element, used when licenseDashboardUsingUUID is true;
    /// userId then carries the login id instead of the MAC address.
    /// </summary>
    private const string LicenseRequestBasedOnUserId =
     "<KakapoDocument Protocol=\"KELP\" Version=\"1.0\">" +
     "<licenseRequest>" +
     "<userId></userId>" +
     "<uuid></uuid>" +
     "<userName></userName>" +
     "<phoneNumber></phoneNumber>" +
     "<groupName></groupName>" +
     "<resellerName></resellerName>" +
     "<serverHostName></serverHostName>" +
     "<applicationName></applicationName>" +
     "<applicationVersion></applicationVersion>" +
     "<isEnterprise></isEnterprise>" +
       "<isSecondGenerationLicense></isSecondGenerationLicense>" +
     "</licenseRequest>" +
     "</KakapoDocument>";
        /// <summary>
        /// Created anew at the start of each LicensingRequest, and that same instance encodes the
        /// request and decodes its reply.
        /// </summary>
        private DESCodec objDESCodec;

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread, which lets the check show message
        /// boxes and call the main form directly.
        /// </summary>
        private readonly Timer updateLicenseTimer = new Timer();
        /// <summary>
        /// 300000 ms is 5 minutes between checks.
        /// </summary>
        private readonly int licenseInterval = 300000; //60000ms == 1min //300000ms == 5min

        /// <summary>
        /// API call was failed status
        /// </summary>
        private int LicenseAttemptsFailed { get; set; }

        public Licensing()
        {
        }

        /// <summary>
        /// Gets or sets whether Licencing response was Successful or not
        /// </summary>
        public bool LicensingResponseSuccess { get; set; }

        /// <summary>
        /// Gets or sets LicenceType
        /// </summary>
        public LicenseType LicenseType { get; set; }

        /// <summary>
        /// Gets or sets EnterpriseView as Available
        /// </summary>
        public bool IsEnterpriseViewAvailable { get; set; }

        /// <summary>
        /// Gets or sets licences expire prompt
        /// </summary>
        public string LicenseExpiryPrompt { get; set; }

        /// <summary>
        /// Outcome of the last request: Success, Fail, NetworkError, Exception or Stop from
        /// LicensingRequest, or Stopped from StopLicenseTimer; CheckLicensingin5minutes branches on
        /// it when the request returns false.
        /// </summary>
        public ResponseValueType ResponseValue { get; set; }

        /// <summary>
        /// Never reassigned in this class, so every request sends True for
        /// isSecondGenerationLicense.
        /// </summary>
        private bool IsSecondGenerationLicense = true;

        /// <summary>
        /// Name of the license type before the current check; within this class only
        /// CheckLicensingin5minutes sets it, and while it is null or empty LicensingRequest skips
        /// the change check.
        /// </summary>
        public string tempLicenseType { get; set; }

        /// <summary>
        /// Stays 0 when the reply has no userGuid element; GroupGuid follows the same rule.
        /// </summary>
        public int UserGuid { get; set; }

        public int GroupGuid { get; set; }

        /// <summary>
        /// Builds the licensing request envelope for the server
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns></returns>
        private string XmlLicenseRequest1(string licenseKey)
        {
            // Loads the template, puts the key into licenseKey and returns the whole envelope as
            // text; any failure is logged and gives null, which LicensingRequest passes on to
            // PostXmlData as it is.
            var licenseRequest = new XmlDocument();

            try
            {
                licenseRequest.LoadXml(LicenseRequestXml1);
                XmlHelper.SetElementValue(licenseRequest, "licenseKey", licenseKey);

                return licenseRequest.OuterXml;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Licensing", "XmlLicenseRequest1", ex);
                return null;
            }
        }

        public void StartLicenseTimer()
        {
            try
            {
                updateLicenseTimer.Tick += UpdateLicenseTimer_Tick;
                updateLicenseTimer.Interval = licenseInterval;
                WallBoardApp.LogInfo("Set License timer Interval value in milliseconds as: " + licenseInterval);
                updateLicenseTimer.Enabled = true;
                WallBoardApp.LogInfo("Set License timer enabled value as: " + updateLicenseTimer.Enabled);
                // The first tick, and so the first periodic check, comes one full interval (5
                // minutes) after this start.
                updateLicenseTimer.Start();
                WallBoardApp.LogInfo("Check License in 5 minutes timer Started");
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Licensing", "StartLicenseTimer()", ex);
            }
        }

        public void StopLicenseTimer()
        {
            try
            {
                WallBoardApp.LogInfo("License timer enabled value: " + updateLicenseTimer.Enabled);

                // When the timer is already off, the method returns here and ResponseValue is left
                // as it was instead of becoming Stopped.
                if (updateLicenseTimer.Enabled == false) 
                    return;

                updateLicenseTimer.Enabled = false;
                WallBoardApp.LogInfo("Set License timer enabled value as: " + updateLicenseTimer.Enabled);
                updateLicenseTimer.Stop();
                WallBoardApp.LogInfo("Check License in 5 minitues timer Stopped");

                // Set through WallBoardApp.Instance.ObjLicensing rather than this; it changes this
                // object only when this is that shared instance.
                WallBoardApp.Instance.ObjLicensing.ResponseValue = ResponseValueType.Stopped;
                WallBoardApp.LogInfo("Licensing.ResponseValue set as: " + ResponseValueType.Stopped);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Licensing", "StopLicenseTimer",ex);
            }
        }

        private void UpdateLicenseTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Errors inside the check are caught there already; this catch stops any that
                // escape from reaching the message loop.
                CheckLicensingin5minutes();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Licensing", "UpdateLicenseTimer_Tick", ex);
            }
        }

        private void Disable()
        {
            try
            {
                // The timer stops first, so no later tick can rerun the check while subscriptions,
                // the app and the panels are being shut down.
                StopLicenseTimer();
                WallBoardApp.Instance.MainForm.UnsubscribeSubscriptionandSaveState();
                WallBoardApp.Instance.App.Stop();
                WallBoardApp.Instance.MainForm.DisablePanelsWhenLicenseFailed(false);
                WallBoardApp.LogInfo("License timer stopped and disable the user interface and connections, and don’t get license details again.");

                // The per-queue conversations timer is stopped only for users with a contact
                // center assigned.
                if (WallBoardApp.Instance.IsContactCenterAssigned)
                    WallBoardApp.Instance.getGroupConversationsPerQueue.StopCSSConversationsTimer();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Licensing", "Disable", ex);
            }
        }

        /// <summary>
        /// Licensing method to get the details from the Server
        /// </summary>
        /// <returns></returns>
        public bool LicensingRequest()
        {
            try
            {
                objDESCodec = new DESCodec();

                //First Attempt
                var licenseRequest2 = new XmlDocument();

                // Picks the identity for the license: the login id plus a UUID when branding asks
                // for UUID licensing, otherwise the MAC address plus the computer name.
                if (WallBoardApp.Instance.ObjBranding.licenseDashboardUsingUUID == true)
                {
                    licenseRequest2.LoadXml(LicenseRequestBasedOnUserId);
                    XmlHelper.SetElementValue(licenseRequest2, "userId", WallBoardApp.Instance.ObjUserProfile.LoginId);
                    XmlHelper.SetElementValue(licenseRequest2, "uuid", UUIDcheck.GetUUID());
                    XmlHelper.SetElementValue(licenseRequest2, "userName", WallBoardApp.Instance.ObjUserProfile.Name);
                    WallBoardApp.LogInfo(new System.Text.StringBuilder("License request made against userID: ").Append(WallBoardApp.Instance.ObjUserProfile.LoginId).ToString());
                }
                else
                {
                    licenseRequest2.LoadXml(LicenseRequestXml2);
                    XmlHelper.SetElementValue(licenseRequest2, "userId", WallBoardApp.Instance.ObjSettings.SystemMacAddress);
                    XmlHelper.SetElementValue(licenseRequest2, "userName", SystemInformation.ComputerName);
                    WallBoardApp.LogInfo(new System.Text.StringBuilder("License request made against MAC: ").Append(WallBoardApp.Instance.ObjSettings.SystemMacAddress).ToString());
                }


                // These fields are filled the same way for both templates.
                XmlHelper.SetElementValue(licenseRequest2, "phoneNumber", WallBoardApp.Instance.ObjUserProfile.Extension);
                XmlHelper.SetElementValue(licenseRequest2, "groupName", WallBoardApp.Instance.ObjUserProfile.GroupId);
                XmlHelper.SetElementValue(licenseRequest2, "resellerName", WallBoardApp.Instance.ObjUserProfile.ServiceProviderId);
                XmlHelper.SetElementValue(licenseRequest2, "serverHostName", WallBoardApp.Instance.ObjSettings.OciServer);
                XmlHelper.SetElementValue(licenseRequest2, "applicationName", WallBoardApp.LicenseName);
                XmlHelper.SetElementValue(licenseRequest2, "applicationVersion", WallBoardApp.ApplicationVersion);
                XmlHelper.SetElementValue(licenseRequest2, "isEnterprise", WallBoardApp.Instance.ObjUserProfile.IsEnterprise.ToString());
                XmlHelper.SetElementValue(licenseRequest2, "isSecondGenerationLicense", IsSecondGenerationLicense.ToString());

                // The whole inner document is encoded into one string, and that string travels as
                // the licenseKey text of the SOAP envelope.
                var licenseRequestString = licenseRequest2.OuterXml;
                string licenceKey = objDESCodec.Encrypt(licenseRequestString);
                string licenseRequestXmlString = XmlLicenseRequest1(licenceKey);
                WallBoardApp.LogLicense("Request", licenseRequestXmlString);
                // A null reply is treated below as a lost network rather than a refused license.
                string licenseResponseXmlString1 = PostXmlData(URLforLicensingServer, licenseRequestXmlString);
                WallBoardApp.LogLicense("Response", licenseResponseXmlString1);
                // Reset before parsing, so every path that does not read a true Success attribute
                // returns false.
                LicensingResponseSuccess = false;

                if(licenseResponseXmlString1 != null)//Network found
                {
                    XDocument xml1 = XDocument.Parse(licenseResponseXmlString1);
                    XNamespace ns1 = "http://schemas.xmlsoap.org/soap/envelope/";
                    XNamespace ns2 = "http://tempuri.org/";
                    // Single throws if an element is missing or repeated; control then goes to the
                    // catch, which counts a failed attempt and sets ResponseValue to Exception.
                    var reponse1 = xml1.Descendants(ns1 + "Envelope").Single().Descendants(ns1 + "Body").Single().Descendants(ns2 + "GetUserLicenseResult").Single().Value;
                    var reponse2 = objDESCodec.Decrypt(reponse1);
                    var xml2 = XDocument.Parse(reponse2);

                    // bool.Parse accepts only True or False, ignoring case; any other value throws
                    // into the same catch.
                    LicensingResponseSuccess = bool.Parse(xml2.Descendants("licenseResponse").Single().Attribute("Success").Value);

                    if (LicensingResponseSuccess == true)
                    {
                        ResponseValue = ResponseValueType.Success;
                        var licenseTypeFromParsedXML1 = xml2.Descendants("licenseResponse").Single().Descendants("licenseType").Single().Value;
                        LicenseExpiryPrompt = xml2.Descendants("licenseResponse").Single().Descendants("licenseExpiryPrompt").Single().Value;
                        // The enterprise flag, userGuid and groupGuid are optional: a missing
                        // element gives false or 0, but an element that is present and not a valid
                        // number makes Int32.Parse throw.
                        IsEnterpriseViewAvailable = xml2.Descendants("licenseResponse").Single().Descendants("enterpriseViewAvailable").Any() ? bool.Parse(xml2.Descendants("licenseResponse").Single().Descendants("enterpriseViewAvailable").Single().Value) : false;
                        UserGuid = xml2.Descendants("licenseResponse").Single().Descendants("userGuid").Any() ? Int32.Parse(xml2.Descendants("licenseResponse").Single().Descendants("userGuid").Single().Value) : 0;
                        GroupGuid = xml2.Descendants("licenseResponse").Single().Descendants("groupGuid").Any() ? Int32.Parse(xml2.Descendants("licenseResponse").Single().Descendants("groupGuid").Single().Value) : 0;
                        // Maps the server's text to the enum; for example "Graphical100+" becomes
                        // Graphical100Plus. Unknown text is logged and treated as None, so on a
                        // periodic check it stops the app just as a None reply does.
                        switch (licenseTypeFromParsedXML1)
                        {
                            case "Graphical30":
                                LicenseType = LicenseType.Graphical30;
                                break;
                            case "Graphical100":
                                LicenseType = LicenseType.Graphical100;
                                break;
                            case "Graphical100+":
                                LicenseType = LicenseType.Graphical100Plus;
                                break;
                            case "Tabular30":
                                LicenseType = LicenseType.Tabular30;
                                break;
                            case "Tabular100":
                                LicenseType = LicenseType.Tabular100;
                                break;
                            case "Tabular100+":
                                LicenseType = LicenseType.Tabular100Plus;
                                break;
                            case "Trial":
                                LicenseType = LicenseType.Trial;
                                break;
                            case "None":
                                LicenseType = LicenseType.None;
                                break;
                            default:
                                WallBoardApp.LogInfo(new System.Text.StringBuilder("Unexpected License type: ").Append(licenseTypeFromParsedXML1).ToString());
                                LicenseType = LicenseType.None;
                                break;
                        }

                        if (!string.IsNullOrEmpty(tempLicenseType))
                        {
                            // A None license on a periodic check returns false with Stop; the
                            // caller then disables the app and shows LicenseExpiryPrompt, and the
                            // failure counter stays unchanged.
                            if (LicenseType == LicenseType.None)
                            {
                                WallBoardApp.LogInfo("License type is None.");
                                ResponseValue = ResponseValueType.Stop;
                                return false;
                            }

                            // Compares enum names; for example, Tabular30 saved before the request
                            // and Graphical100 returned counts as a change.
                            if (tempLicenseType != LicenseType.ToString())
                            {
                                WallBoardApp.LogInfo("Unity dashboard license type changed during the run time as: " + LicenseType.ToString());

                                // Disable runs before the views refresh and the prompt appears, so
                                // the app is already stopped while the user reads the message.
                                Disable();

                                updateLicenseTypeInAbout.Invoke();
                                updateTreeDisplayInSettings.Invoke();
                                WallBoardApp.Instance.ClosingPending = true;
                                DialogResult result;

                                result = MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Prompt.License.Changed"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // The box has only an OK button; any other result would fall
                                // through and the method would return true.
                                if (result == DialogResult.OK)
                                {
                                    WallBoardApp.LogInfo("Clicked OK in the Prompt.License.Changed. Unity Dashboard Restart method called");
                                    // Restart starts a new instance and Exit closes this one; the
                                    // false return leaves ResponseValue as Success, so the caller
                                    // takes neither of its failure branches.
                                    Application.Restart();
                                    Application.Exit();
                                    return false;
                                }
                            }
                        }
                    }
                    else //unexpected errors
                    {
                        //License Failed
                        LicenseAttemptsFailed += 1;
                        // Here the server answered, but its Success attribute was false.
                        WallBoardApp.LogInfo(new System.Text.StringBuilder("LicensingResponseSuccess failed count: ").Append(LicenseAttemptsFailed).ToString());
                        ResponseValue = ResponseValueType.Fail;
                    }
                }
                else//Network lost
                {
                    //License Failed
                    LicenseAttemptsFailed += 1;
                    WallBoardApp.LogInfo(new System.Text.StringBuilder("License failed due to network loss count: ").Append(LicenseAttemptsFailed).ToString());
                    ResponseValue = ResponseValueType.NetworkError;
                }

                // False on both failure paths above; true only after a successful parse with no
                // change detected.
                return LicensingResponseSuccess;
            }
            catch (Exception ex)
            {
                //License Failed
                LicenseAttemptsFailed += 1;
                // Parsing, decoding and XML errors all end here and count toward the same limit as
                // refused and unreachable checks.
                WallBoardApp.LogInfo(new System.Text.StringBuilder("License failed due to exception count: ").Append(LicenseAttemptsFailed).ToString());
                WallBoardApp.LogException("Licensing", "LicensingRequest", ex);
                ResponseValue = ResponseValueType.Exception;
                return false;
            }
        }

        /// <summary>
        /// This method checks for every 5 minutes to validate the License
        /// </summary>
        public void CheckLicensingin5minutes()
        {
            try
            {
                // Saves the type before the request so LicensingRequest can see whether the server
                // returned a different one.
                tempLicenseType = LicenseType.ToString();

                if (!LicensingRequest())
                {
                    //First Attempt failed
                   if(ResponseValue == ResponseValueType.Fail || ResponseValue == ResponseValueType.NetworkError || ResponseValue == ResponseValueType.Exception)
                    {
                        if (LicenseAttemptsFailed >= 3)
                        {
                            WallBoardApp.LogInfo("License failed 3 times.");
                            Disable();
                            updateLicenseTypeInAbout.Invoke();
                            updateTreeDisplayInSettings.Invoke();
                            DialogResult result;
                            result = MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("prompt.Licence.InvalidLicence"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (ResponseValue == ResponseValueType.Stop)
                    {
                            // Stop disables the app at once, without counting attempts, and shows
                            // the server's own expiry prompt as the message.
                            Disable();
                            updateLicenseTypeInAbout.Invoke();
                            updateTreeDisplayInSettings.Invoke();
                            MessageBox.Show(LicenseExpiryPrompt,WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    WallBoardApp.LogInfo("License Successfull.");

                        // The counter is cleared only on success, so failures need not be
                        // consecutive ticks unless a success comes between them.
                        if (LicenseAttemptsFailed != 0)
                        {
                            LicenseAttemptsFailed = 0;
                            WallBoardApp.LogInfo(new System.Text.StringBuilder("LicenseAttemptsFailed counter value set as ").Append(LicenseAttemptsFailed).ToString());
                        }
                        
                    // Runs after every successful check, not only after earlier failures.
                    WallBoardApp.Instance.MainForm.DisablePanels(true);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Licensing", "CheckLicensingin3hours",ex);
            }
        }
    }
}
