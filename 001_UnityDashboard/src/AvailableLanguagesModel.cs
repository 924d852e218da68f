/*
 * Holds one language entry: an ISO code, a display name and a text-direction flag, all set
 * together by the constructor and changeable afterwards through public setters.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace UnityDashboard
{
    public class AvailableLanguagesModel
    {
        public string IsoCode
        {
            get;
            set;
        }

        public string LanguageName
        {
            get;
            set;
        }

        public bool LeftToRight
        {
            get;
            set;
        }


        public AvailableLanguagesModel(string IsoCode, string LanguageName, bool LeftToRight)
        {
            this.IsoCode = IsoCode;
            this.LanguageName = LanguageName;
            this.LeftToRight = LeftToRight;
        }
    }
}
