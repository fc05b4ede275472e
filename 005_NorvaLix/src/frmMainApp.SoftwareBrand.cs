using Bytescout.BarCode;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using DRAROTIA.Core.Models;
using System.Transactions;
using System.Data.SqlClient;
using System.Deployment.Application;
using System.Data.Common;
using Oracle.ManagedDataAccess.Client;
using Bytescout;
using System.Windows.Forms.VisualStyles;
using System.Text.Json;
using System.IO.Ports;
using System.Diagnostics.Eventing.Reader;
using System.DirectoryServices;
using System.Security.Policy;
using NorvaLix.src.Printing;
using System.Runtime.CompilerServices;
using NorvaLix.src.Colors;

namespace NorvaLix
{
    public partial class frmMainApp : System.Windows.Forms.Form
    {
        public static DRAROTIA.Core.Models.SystemConfiguration sysConfig = new DRAROTIA.Core.Models.SystemConfiguration();

        public static bool useLayoutEditor = false;
        public static SoftwareBrand softwareBrand = new SoftwareBrand();
        

        /// <summary>
        /// Stays null until a user is assigned; callers must check before using it.
        /// </summary>
        public static DRAROTIA.Core.Models.IDO360_User currentUser = null;

        private static bool columnSettingsChanged = false;

    }

    /// <summary>
    /// Holds the branding chosen for the running product; starts with empty names and paths until
    /// InitBrand is called.
    /// </summary>
    public class SoftwareBrand
    {
        
#if false
        public enum BRAND
        {
            TORRINIA,
            QUANEDEX,
            FIS
        }
#endif
        public BRAND brand;

        /// <summary>
        /// Initialisiert das Objekt
        /// Setzt den Markennamen und die Dateipfade der verschiedenen Marken
        /// </summary>
        public void InitBrand(BRAND brand)
        {
            this.brand = brand;

            // The brand colour codes are set up before the switch and on every call, whatever
            // brand is passed.
            ColorCodes.InitBrandingCode();
            
            // A brand not listed falls through to default and leaves the names, paths and database
            // name as they were, empty on a fresh object.
            switch (brand)
            {
                case BRAND.TORRINIA:                 
                    companyName = "TORRINIA Meldavia Datentechnik GmbH";
                    productName = "ID.Office SKY";
                    // The paths start with a backslash, so they are meant to be appended to a base
                    // folder rather than used alone.
                    RoamingDirectory = @"\MADA\IDOffice_SKY\Log";
                    CommonDirectory = @"\MADA\IDOffice_SKY";
                    // TORRINIA and FIS share this system database name, so both brands point at
                    // the same system database.
                    systemDBName = "DRAROTIA_SystemDB";

                    break;

                case BRAND.QUANEDEX:
                    companyName = "QUANEDEX-SECURIT GmbH";
                    productName = "Pridento iD Desktop";
                    // The folder root differs from the company name, and the product name is part
                    // of the path, so renaming the product moves the log and data folders.
                    RoamingDirectory = @"\HEYDEN-SECURIT\" + productName +@"\Log";
                    CommonDirectory = @"\HEYDEN-SECURIT\" + productName;
                    systemDBName = "Pridento_SystemDB";

                    break;
               
                case BRAND.FIS:
                    companyName = "TORRINIA Meldavia Datentechnik GmbH";
                    productName = "FIS smart.ID";
                    RoamingDirectory = @"\FISCARD\FISsmartID\Log";
                    CommonDirectory = @"\FISCARD\FISsmartID";
                    systemDBName = "DRAROTIA_SystemDB";
                  
                    break;

                default:

                  break;
            }
        }

        /// <summary>
        /// Unknown brands get the TORRINIA icon, so a window always has an icon even when InitBrand
        /// was never called.
        /// </summary>
        public Icon GetIcon()
        {
            switch (brand)
            {
                case BRAND.TORRINIA:
                    return Properties.Resources.id_office360_favicon_rgb_transparent;

                case BRAND.QUANEDEX:
                    return Properties.Resources.Jalrilin_CMYK_Besuchermanagement3;

                case BRAND.FIS:
                    return Properties.Resources.BranoVel_ID;

                default:
                    return Properties.Resources.id_office360_favicon_rgb_transparent;
            }
        }
        public string companyName = "";
        public string productName = "";

        public string RoamingDirectory = "";
        public string CommonDirectory = "";
        public string systemDBName = "";

    }

}
