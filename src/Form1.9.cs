using ConfigurationTool.Properties;
using ConfigurationTool.Services;
using ConfigurationTool.User;
using ConfigurationTool.User.ModemXModule;
using ConfigurationTool.User.ModemXModule.Domain;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using static ConfigurationTool.User.Update;

namespace ConfigurationTool
{
    public partial class Form1 : Form
    {

        #region Update
        private bool askToUpdateApp;
        private DateTime lastUpdateApp;

        public string softwareVersion;
        private string updHostName;
        private string updPathName;
        private string fwPathName;
        private string appToken;

        Progress<Update.HttpDownloadProgress> progress;
        #endregion


        private TabControl tabControl1;

        private TextBox textBox1;

        private BackgroundWorker backgroundDownload;
        private BackgroundWorker backgroundCheckUpdate;
        private BackgroundWorker backgroundFirmwareUpload;
        private BackgroundWorker backgroundFirmwareDownload;

        private MessageTip fMessageTip;
        private Autorizationcs fAutorization;
        public FormAbout fAbout;
        private FormProgressBar fProgressBar;
        private Wifi fWiFi;
        private Map fMap;

        private SerialPortControl sp_control;
        private GNSS gnss;
        private User.Modules.Device device;
        private User.Modules.Parametres param;
        private WiFi_AP wifi;
        private User.Programming.Bootloader bootloader;
        private Config config;
        private Log log;
        private User.Programming.Data upload;

        private Update update;

        private FirmwareJson dowloadedFirmwareJson;
        private AppJson updAppJsonInfo;
        private List<FirmwareJson> updFWJsonInfo;


        private CancellationTokenSource cancelTokenSource;


        public Stopwatch timer;
    }
}
