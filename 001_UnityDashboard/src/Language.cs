/*
 * Settings page for the display language: it fills a combo box with the languages listed by
 * WallBoardApp, preselects the one stored in the settings and localizes its labels. DoOk stores a
 * changed selection in the settings and flags that a restart is needed. The restart button, after
 * a Yes/No confirmation, deletes the text file kept for the current language from the
 * application's Language folder. Combo box values are ISO codes, so both the stored setting and
 * the file name use the code rather than the display name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dashboard;

namespace UnityDashboard
{
    /// <summary>
    ///    Objective  - To Show The Current Language, Display Options And To Reload The Language Tag Text Files
    /// </summary>
    public partial class Language : UCUnityDashboardBase
    {

        /// <summary>
        ///    Objective  - This constructor Will call InitializeComponent()
        /// </summary>
        public Language()
        {
            InitializeComponent();
            cmb_Language.DrawMode = DrawMode.OwnerDrawVariable;
            // LoadData has no try block of its own, so an exception while binding propagates out
            // of the constructor; Setup then localizes the labels and catches its own errors.
            LoadData();
            Setup();
        }

        /// <summary>
        ///    Objective  - To Load Available Language
        /// </summary>
        public void LoadData()
        {
            // Items show LanguageName and carry IsoCode as their value; AllowNew set to false
            // stops the binding source from adding blank entries.
            BindingList<UnityDashboard.AvailableLanguagesModel> availableLanguagesModel = new BindingList<UnityDashboard.AvailableLanguagesModel>(WallBoardApp.Instance.AvailableLanguageList);
            BindingSource availableLanguagesSource = new BindingSource(availableLanguagesModel, null);
            availableLanguagesSource.AllowNew = false;
            cmb_Language.DataSource = availableLanguagesSource;
            cmb_Language.DisplayMember = "LanguageName";
            cmb_Language.ValueMember = "IsoCode";
            if (WallBoardApp.Instance.ObjSettings != null)
            {
                // Selecting by value matches the stored ISO code against each item's IsoCode; with
                // no settings object the combo keeps whatever selection binding gave it.
                cmb_Language.SelectedValue = WallBoardApp.Instance.ObjSettings.LanguageSelected;
            }
            WallBoardApp.LogInfo("Unity Dashboard binded available languages in portal to language combo box");
        }

        /// <summary>
        ///    Objective  - To Set The Label Texts And Call ChangeFont()
        /// </summary>
        private void Setup()
        {
            try
            {
                this.LanguageLabel.Text          =  WallBoardApp.Instance.GetLanguageTagValue("Settings.Language.Description");
                this.CurrentLanguageLabel.Text   =  WallBoardApp.Instance.GetLanguageTagValue("Settings.Language.CurrentLanguage");
                this.ChangeFont();
            }
            catch(Exception exception)
            {
                WallBoardApp.LogException("Language", "Setup()", exception);
            }
        }

        /// <summary>
        ///    Objective  - To Change Font In Control
        /// </summary>
        private void ChangeFont()
        {
            try
            {
                this.LanguageLabel.Font               =  new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.CurrentLanguageLabel.Font        =  new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
            }
            catch(Exception exception)
            {
                WallBoardApp.LogException("Language", "ChangeFont()", exception);
            }
        }


        /// <summary>
        ///    Objective  - To set the new language when OK button is pressed and mark
        ///                 that the Dashboard needs a restart
        /// </summary>

        public void DoOk()
        {
            try
            {
                // Only a selection that differs from the stored code is saved, so pressing OK
                // without a change does not set the restart flag. A null ObjSettings makes the
                // comparison throw, which is caught and logged.
                if(cmb_Language.SelectedValue != null && cmb_Language.SelectedValue.ToString() != WallBoardApp.Instance.ObjSettings.LanguageSelected )
                { 
                    WallBoardApp.Instance.ObjSettings.LanguageSelected = cmb_Language.SelectedValue.ToString();
                    WallBoardApp.Instance.ObjSettingsForm.isRestartRequired = true;
                    WallBoardApp.LogInfo("Unity Dashboard new language selected"+cmb_Language.SelectedValue.ToString());
                }
            }
            catch(Exception exception)
            {
                WallBoardApp.LogException("Language", "DoOk()", exception);
            }
        }

        /// <summary>
        ///    Objective  - To Reload Language Tag Values
        /// </summary>
        private void btn_Languagerestart_Click(object sender, EventArgs e)
        {
            try
            {
                WallBoardApp.LogInfo("Unity Dashboard btn_Languagerestart_Click Clicked");

                DialogResult dialogResult = MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.Language.RefreshLanguageFile.Confirm"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Only the two results possible with YesNo buttons are handled; each one is
                // logged.
                if(dialogResult == DialogResult.Yes)
                {
                    // For a stored code such as "en" the path is AppFolderPath followed by
                    // \Language\en.txt. File.Delete does not throw when the file is already
                    // absent.
                    var languageFilePathForSelectedIsoCode = WallBoardApp.Instance.AppFolderPath + @"\Language\" + WallBoardApp.Instance.ObjSettings.LanguageSelected + ".txt";
                    File.Delete(languageFilePathForSelectedIsoCode);
                    WallBoardApp.LogInfo("Unity Dashboard Language Tag Refreshed and yes button Clicked");
                }
                else if (dialogResult == DialogResult.No)
                {
                    WallBoardApp.LogInfo("Unity Dashboard Language Tag Refreshed and no button Clicked");
                }
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("Language", "btn_Languagerestart_Click()", exception);
            }
        }
    }
}
