/*
 * Holds the state that Form1's other parts share: references to secondary forms, device parameter
 * and bootloader helpers, the update client with its downloaded app and firmware descriptions, a
 * cancellation source and a stopwatch.
 */
using ConfigurationTool.User;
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
        /// <summary>
        /// Progress&lt;T&gt; runs its handler on the synchronization context that is current when
        /// it is constructed, so create it on the UI thread if handlers update controls.
        /// </summary>
        Progress<Update.HttpDownloadProgress> progress;
        #endregion

        private MessageTip fMessageTip;
        private Autorizationcs fAutorization;
        public FormAbout fAbout;
        private FormProgressBar fProgressBar;
        private Map fMap;

        private User.Modules.Parametres param;
        private User.Programming.Bootloader bootloader;

        private Update update;

        private FirmwareJson downloadedFirmwareJson;
        private AppJson updAppJsonInfo;
        private List<FirmwareJson> updFWJsonInfo;

        /// <summary>
        /// A cancelled source stays cancelled, so each later operation needs a new one.
        /// </summary>
        private CancellationTokenSource cancelTokenSource;

        public Stopwatch timer;
    }
}
