/*
 * Declares a Backend subclass that adds no members of its own.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace UnityDashboard
{
    public class UpdateModel : Backend
    {        
        
    }
}
