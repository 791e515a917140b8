/*
 * Scans the installed Windows services whose name contains a fixed text and runs yes/no checks on
 * each one. The checks cover whether the service is running, whether its config file and database
 * exist and answer queries, whether its SignalR hub connects, and whether its self-hosted SignalR
 * URL and port match the desktop app's config. CreateListOfServices drives a scan: it reads each
 * service's config keys in document order and hands each key to a CreateObjectFor method, which
 * appends WindowsServicesClass rows tagged with the service's 1-based ID and a sub-task ID.
 * Failures are logged and also stored in serviceErrorList. Shown and the refresh button store the
 * result in windowsServicesList, and the tree icons, grid rows and error text are all drawn from
 * that field, so it must hold the new result before the tree is bound.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using System.Xml;
using System.IO;
using System.ServiceProcess;
using System.Management;

using System.Data.Common;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Diagnostics;
using MobileAdminComponentTest.Log4Net;
using MobileAdminComponentTest.Properties;
using Microsoft.AspNet.SignalR.Client;

namespace MobileAdminComponentTest
{
    public partial class frmDiagnosticTool : Form
    {
        /// <summary>
        /// Replaced by a new HubConnection for each service whose config has a SignalRHubPath key.
        /// StateCheck stops and disposes whichever connection this field holds when a Connected
        /// state arrives.
        /// </summary>
        private HubConnection connectionHub;
        private IHubProxy _hubProxy;
        /// <summary>
        /// Filled by GetServices and then walked twice by CreateListOfServices: once for the
        /// placeholder tree nodes and once for the checks. If GetServices throws, the field keeps
        /// its earlier value.
        /// </summary>
        ServiceController[] scServices;
        /// <summary>
        /// Connection manager for the service being checked. CreateListOfServices resets it to null
        /// for each service and sets it when that service's DatabasePath key is read.
        /// CheckDatabaseConnection, CheckServiceIDInDatabase, CheckDeviceIDInDatabase and
        /// GetDeviceIdFromDatabase all open connections through it, so when it is null they end in
        /// their catch blocks and report a failed status.
        /// </summary>
        private emsChartsWindows.Framework.Data.Sqlite.IConnectionManager ConnectionManager;
        /// <summary>
        /// Every catch block in this form writes here with a class label, a method label and the
        /// exception text.
        /// </summary>
        MobileAdminComponentTest.Log4Net.Singleton logService = MobileAdminComponentTest.Log4Net.Singleton.GetObject(typeof(frmDiagnosticTool));

        /// <summary>
        /// Rows of the last stored scan. GetListOfSelectedSubNode, AddTreeNodes and the tree
        /// selection handler read this field rather than any list passed to them, so their results
        /// reflect a new scan only after the caller assigns it.
        /// </summary>
        List<WindowsServicesClass> windowsServicesList = new List<WindowsServicesClass>();
        /// <summary>
        /// Errors gathered during one scan, each keyed by service ID and sub-task ID.
        /// CreateListOfServices clears it at the start, and ShowErrorOnMessageLabel filters it for
        /// the selected node.
        /// </summary>
        List<ServiceSpecificErrorClass> serviceErrorList = new List<ServiceSpecificErrorClass>();

        /// <summary>
        /// Error icon from the project resources, placed on btnShowErrorMessage whenever there is
        /// error text to show.
        /// </summary>
        object imgObject = Resources.ResourceManager.GetObject("error");
        /// <summary>
        /// Hub URL from the current service's SignalRHubPath key. CreateListOfServices sets it just
        /// before CreateObjectForSignalR, which passes it to CreateConnectionForHUB.
        /// </summary>
        string SignalrPath = string.Empty;
        /// <summary>
        /// Holds the result of the hub check. CreateObjectForSignalR clears it to empty, and
        /// StateCheck writes "Yes" or "No" while the connection starts.
        /// </summary>
        string IsSignalRConnected = string.Empty;
        /// <summary>
        /// Adds the WS_EX_COMPOSITED extended style, so Windows paints the form and its child
        /// controls double-buffered. This reduces flicker while the tree, grid and progress bar
        /// redraw during a scan.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because every handler below works on the controls it
        /// creates and wires up.
        /// </summary>
        public frmDiagnosticTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies the colour scheme and the fixed dialog frame before the form is first shown,
        /// then fills the version label. At this point no error text has been built, so the error
        /// button ends up hidden. Shown repeats the same check after the first scan.
        /// </summary>
        private void frmDiagnosticTool_Load(object sender, EventArgs e)
        {
            gvServiceDetails.BackgroundColor = Color.FromArgb(240, 240, 240);
            pnlMain.BackColor = Color.FromArgb(22, 55, 89);
            treeViewServices.BackColor = Color.FromArgb(84, 88, 90);
            footer.BackColor = Color.FromArgb(42, 39, 37);
            lblFooter.ForeColor = Color.FromArgb(250, 250, 250);
            lblVersion.ForeColor = Color.FromArgb(250, 250, 250);

            // A fixed frame with no maximise or minimise keeps the size under code control, since
            // ShowHideOnShowErrorMessage sets exact panel and form heights.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            GetVersion();
            if (this.lblErrorMessage.Text.Length > 0)
            {
                btnShowErrorMessage.Visible = true;
                btnShowErrorMessage.Image = (System.Drawing.Image)imgObject;
            }
            else
            {
                btnShowErrorMessage.Visible = false;
            }
        }

        /// <summary>
        /// Loads and binds the service details once the tool is shown.
        /// </summary>   
        private void frmDiagnosticTool_Shown(object sender, EventArgs e)
        {
            // The scan runs here rather than in Load, so the window is already visible while the
            // progress bar and placeholder nodes update. The result is stored before BindTreeView
            // runs again, so this second bind draws its icons from the new rows.
            windowsServicesList = CreateListOfServices();

            BindTreeView(windowsServicesList);

            // lblErrorMessage is filled by ShowErrorOnMessageLabel when binding selects a service
            // node, so this check follows the errors of that node.
            if (this.lblErrorMessage.Text.Length > 0)
            {
                btnShowErrorMessage.Visible = true;
                btnShowErrorMessage.Image = (System.Drawing.Image)imgObject;
            }
            else
            {
                btnShowErrorMessage.Visible = false;
            }
        }

        /// <summary>
        /// Get Services having name emsCharts 
        /// </summary>   
        public void GetServices()
        {
            // Lists every installed service and keeps those whose ServiceName contains the fixed
            // text, ignoring case because both sides are upper-cased. A red notice appears when
            // none match. A failure is only logged, and scServices then keeps its earlier value.
            try
            {
                // emsCharts service filter on service name
                scServices = ServiceController.GetServices().Where(a => a.ServiceName.ToUpper().Contains("emsCharts".ToUpper())).ToArray();

                
                if (scServices.Count() == 0)
                {
                    lblNoServiceFound.Visible = true;
                    this.lblNoServiceFound.Text = "emsCharts Windows Service is not installed on this device.";
                }
                else
                {
                    lblNoServiceFound.Visible = false;
                }
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "GetServices", ex.Message);
            }
        }

        /// <summary>
        /// Get Services details as per task.
        /// </summary>   
        public List<WindowsServicesClass> CreateListOfServices()
        {
            // Builds the full result of one scan. Every service first gets a running-state row. If
            // its config file exists, each recognised key then adds one or two rows; otherwise a
            // single config-missing row is added. For example, a config holding DatabasePath,
            // ServiceId, DeviceId, SignalRHubPath and SignalRMessageURL yields eight rows:
            // WSStatus, DatabaseFileExists, DatabasePath, ServiceId, DeviceId, SignalR, SHUrl and
            // Port.
            List<WindowsServicesClass> windowsServicesClassList = new List<WindowsServicesClass>();
            // Each scan starts with no recorded errors.
            serviceErrorList.Clear();
            GetServices();
            // serviceID is the 1-based position in scServices. Tree node names and error records
            // both use it, so it is only meaningful within one scan.
            int serviceID = 0;
            // Maximum equals the service count and Step is 1, so the bar is full after the last
            // service's PerformStep.
            progBarLoadService.Minimum = 0;
            progBarLoadService.Maximum = scServices.Count();
            progBarLoadService.Step = 1;
            foreach (ServiceController service in scServices)
            {
                // Bind the Service name to Tree view
                TreeNode treenode = new TreeNode();
                // These placeholder nodes show service names while the slow checks run.
                // BindTreeView clears them and rebuilds the tree.
                treeViewServices.ForeColor = Color.FromArgb(238, 238, 238);
                treeViewServices.ItemHeight = 25;
                treenode.Text = service.DisplayName;
                treeViewServices.Nodes.Add(treenode);
            }
            
            foreach (ServiceController service in scServices)
            {
                // Value rises by one step before the text is built, so with three services the
                // label reads "1 of 3", "2 of 3" and then "3 of 3".
                progBarLoadService.PerformStep();
                lblProgressMessage.Text = "Loading service details " + progBarLoadService.Value.ToString() + " of " + scServices.Count().ToString();
                // These hold values from earlier keys of this service's config. They are reset for
                // each service, so one service's database path never feeds another service's
                // checks.
                string emsMobileDbDeviceId = string.Empty;
                string emsMobileServiceIdinDatabase = string.Empty;
                string emsMobileDatabasePath = string.Empty;
                string emsMobileSignalrPath = string.Empty;
                // Cleared so that a service without a DatabasePath key does not run its database
                // checks against the manager opened for the previous service.
                ConnectionManager = null;
                WindowsServicesClass objWindowsServicesClassIsRunning = new WindowsServicesClass();
               
                serviceID = serviceID + 1;

                // Called before the config file is looked up, so even a service with no config
                // file gets its running-state row.
                CreateObjectForWSStatus(windowsServicesClassList, serviceID, service, objWindowsServicesClassIsRunning);

                // If GetConfigPath fails it returns an empty path. File.Exists returns false for
                // that, so the service takes the config-missing branch below.
                string emsMobileConfigPath = GetConfigPath(service.ServiceName, serviceID);
                if (System.IO.File.Exists(emsMobileConfigPath))
                {
                    // Using XmlReader to Read configuration File
                    using (XmlReader reader = XmlReader.Create(emsMobileConfigPath))
                    // Keys are handled in document order, and later keys depend on earlier ones.
                    // DatabasePath must come before ServiceId, DeviceId and SignalRMessageURL,
                    // because those checks use emsMobileDatabasePath and the ConnectionManager it
                    // opens. If DatabasePath is not yet read, they run with an empty path and no
                    // manager.
                    while (reader.Read())
                    {
                        /* Check whether windows service config file value match with database value*/
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            /* Return whether windows service config signalR URL matches with mobileapp selfhost signalR URL*/
                            if (reader.Name == "add" && reader.HasAttributes && reader.GetAttribute("key") == "SignalRHubPath")
                            {                                   
                                // Stored in the form field, because CreateObjectForSignalR reads
                                // SignalrPath from there when it opens the hub connection.
                                SignalrPath = reader.GetAttribute("value");
                                CreateObjectForSignalR(windowsServicesClassList, serviceID, service, reader);
                            }/* Return whether windows service config databasepath matches  */
                            else if (reader.Name == "add" && reader.HasAttributes && reader.GetAttribute("key") == "DatabasePath")
                            {
                                emsMobileDatabasePath = reader.GetAttribute("value");
                                // OpenLocalDBConnection throws on an empty or missing path. The scan
                                // goes on, and no manager is left from the service before.
                                try
                                {
                                    ConnectionManager = OpenLocalDBConnection(emsMobileDatabasePath);
                                }
                                catch (Exception ex)
                                {
                                    ConnectionManager = null;
                                    logService.Fatal("frmMobileAdminComponentTest", "CreateListOfServices", ex.ToString());
                                    ServiceSpecificErrorLog(service.ServiceName, (int)TreeNodeEnum.WindowService, ex.Message, serviceID, "CreateListOfServices");
                                }
                                // Runs whether or not the manager opened. When the database file
                                // is missing, the open above fails and both database rows from
                                // this call show No, without any query.
                                CreateObjectForDatabaseDetail(windowsServicesClassList, serviceID, service, emsMobileDatabasePath, reader);
                            }
                            /* Return whether windows service config serviceID matches with database value */
                            else if (reader.Name == "add" && reader.HasAttributes && reader.GetAttribute("key") == "ServiceId")
                            {                                    
                                emsMobileServiceIdinDatabase = reader.GetAttribute("value");
                                CreateObjectForServiceID(windowsServicesClassList, serviceID, service, emsMobileServiceIdinDatabase, emsMobileDatabasePath, reader);
                            }
                            /* Return whether windows service config DeviceId workstation id matches with database value */
                            else if (reader.Name == "add" && reader.HasAttributes && reader.GetAttribute("key") == "DeviceId")
                            {
                                // The device value comes from the database; the key in the config
                                // only triggers the row.
                                emsMobileDbDeviceId = GetDeviceIdFromDatabase(emsMobileDatabasePath, serviceID, service.ServiceName);
                                CreateObjectForDeviceID(windowsServicesClassList, serviceID, service, reader, emsMobileDbDeviceId);
                            }
                            /* Return whether self host values for both applications matches  */
                            else if (reader.Name == "add" && reader.HasAttributes && reader.GetAttribute("key") == "SignalRMessageURL")
                            {
                                emsMobileSignalrPath = reader.GetAttribute("value");
                                // Returns the desktop app's URL, so the port row below compares
                                // the same pair of URLs as the SHUrl row.
                                string selfHostSignalrURL_Mobile = CreateObjectForSelfHostURL(windowsServicesClassList, serviceID, service, emsMobileDatabasePath, emsMobileSignalrPath, reader);

                                CreateObjectForPortDetail(windowsServicesClassList, serviceID, service, emsMobileSignalrPath, selfHostSignalrURL_Mobile);
                            }
                        }
                    }
                }
                else
                {
                    // A missing config gives this service exactly two rows: its running state and
                    // a No for the config file.
                    CreateObjectForWSConfigExist(windowsServicesClassList, serviceID, service, objWindowsServicesClassIsRunning);

                    logService.Fatal("frmMobileAdminComponentTest", "CreateListOfServices", ". Service Name :" + service.ServiceName + " config file not found.");
                    // Recorded with sub-task 0, which is the ID ShowErrorOnMessageLabel uses when
                    // a top-level service node is selected. This error therefore shows on the
                    // service node itself.
                    ServiceSpecificErrorLog(service.ServiceName, 0, ". Service Name :" + service.ServiceName + " config file not found.", serviceID, "CreateListOfServices");
                }
            }

            // This bind reads its icon status from windowsServicesList, which still holds the
            // previous scan until the caller stores this return value. Shown and the refresh
            // handler bind again after storing it.
            BindTreeView(windowsServicesClassList);
            // Hides and resets the progress controls. The refresh handler makes them visible again
            // before the next scan.
            progBarLoadService.Visible = false;
            progBarLoadService.Value = 0;
            lblProgressMessage.Visible = false;
            return windowsServicesClassList;
        }

        /// <summary>
        /// To append Port wize status  of object for windows service-mobile app
        /// </summary>     
        private void CreateObjectForPortDetail(List<WindowsServicesClass> windowsServicesClassList, int serviceID, ServiceController service, string selfHostURL, string selfHostSignalrURL_Mobile)
        {
            // Both ports are the four characters after the first 17 of each URL (see ExtractPort).
            // A URL too short for that gives an empty port and a logged SelfHostedSignalR error.
            string wSSignalRPort = ExtractPort(selfHostURL, service.ServiceName, serviceID);
            string mobileAppSelfHostPort = ExtractPort(selfHostSignalrURL_Mobile, service.ServiceName, serviceID);

            WindowsServicesClass objPortDetails = new WindowsServicesClass();
            objPortDetails.ServiceID = serviceID;
            objPortDetails.ServiceSubTaskID = (int)TreeNodeEnum.SelfHostedSignalR;
            objPortDetails.ServiceTaskName = "Port";
            objPortDetails.ServiceName = service.ServiceName;
            objPortDetails.ServiceDetailsToDisplay = "Is SelfHost Signalr Port Matching? ";
            objPortDetails.ServiceDetailsValue = wSSignalRPort;
            objPortDetails.ServiceDetailsStatus = IsSelfHostSignalrPortMatching(wSSignalRPort, mobileAppSelfHostPort);
            // OtherValue feeds the fifth grid column, which BindGridView shows only for the
            // self-hosted sub-node.
            objPortDetails.OtherValue = mobileAppSelfHostPort;
            windowsServicesClassList.Add(objPortDetails);
        }

        /// <summary>
        /// To append SelfHostURL wize status  of object for windows service-mobile app
        /// </summary>     
        private string CreateObjectForSelfHostURL(List<WindowsServicesClass> windowsServicesClassList, int serviceID, ServiceController service, string databasePath, string selfHostURL, XmlReader reader)
        {
            WindowsServicesClass objSignalRHostUrl = new WindowsServicesClass();
            objSignalRHostUrl.ServiceID = serviceID;
            objSignalRHostUrl.ServiceSubTaskID = (int)TreeNodeEnum.SelfHostedSignalR;
            objSignalRHostUrl.ServiceTaskName = "SHUrl";
            objSignalRHostUrl.ServiceName = service.ServiceName;
            objSignalRHostUrl.ServiceDetailsToDisplay = "Is the SelfHost Signalr URL for windows service and mobile app matching? ";
            objSignalRHostUrl.ServiceDetailsValue = reader.GetAttribute("value");

            // Looks up SignalRMessageURL in the desktop app's config that sits in the database's
            // folder. If that file or key is missing, the result is empty, so the match below is
            // No unless the service's own value is also empty.
            string selfHostSignalrURL_Mobile = GetSelfHostSignalrURL(selfHostURL, databasePath, service.ServiceName, serviceID);
            objSignalRHostUrl.ServiceDetailsStatus = IsSelfHostSignalrURLMatching(selfHostURL, selfHostSignalrURL_Mobile);
            objSignalRHostUrl.OtherValue = selfHostSignalrURL_Mobile;
            windowsServicesClassList.Add(objSignalRHostUrl);
            return selfHostSignalrURL_Mobile;
        }

        /// <summary>
        /// To append Device ID wize status  of object for windows service-mobile app
        /// </summary>   
        private static void CreateObjectForDeviceID(List<WindowsServicesClass> windowsServicesClassList, int serviceID, ServiceController service, XmlReader reader, string deviceId)
        {
            WindowsServicesClass objDeviceID = new WindowsServicesClass();
            objDeviceID.ServiceID = serviceID;
            objDeviceID.ServiceSubTaskID = (int)TreeNodeEnum.WindowService;
            objDeviceID.ServiceTaskName = "DeviceId";
            objDeviceID.ServiceName = service.ServiceName;
            objDeviceID.ServiceDetailsValue = deviceId;
            objDeviceID.ServiceDetailsToDisplay = "Device ID exists in Windows service?";
            /* 
             With the newer data service the Device ID is not hard-coded in the Windows Service config file.
             The Machine Name field of the mobiledb_info table is used instead, so the status defaults to 'Yes'
             here and GetDeviceIdFromDatabase supplies the value.
             */
            objDeviceID.ServiceDetailsStatus = "Yes";
            windowsServicesClassList.Add(objDeviceID);
        }

        /// <summary>
        /// To append ServiceID wize status  of object for windows service-mobile app
        /// </summary>   
        private void CreateObjectForServiceID(List<WindowsServicesClass> windowsServicesClassList, int serviceID, ServiceController service, string serviceIDValue, string databasePath, XmlReader reader)
        {
            WindowsServicesClass objServiceID = new WindowsServicesClass();
            objServiceID.ServiceID = serviceID;
            objServiceID.ServiceSubTaskID = (int)TreeNodeEnum.WindowService;
            objServiceID.ServiceTaskName = "ServiceId";
            objServiceID.ServiceName = service.ServiceName;
            objServiceID.ServiceDetailsToDisplay = "Is the Windows service  ServiceID  matching with database serviceID? ";
            objServiceID.ServiceDetailsValue = reader.GetAttribute("value");
            // A missing database file leaves the status at No and skips the query.
            objServiceID.ServiceDetailsStatus = IsDatabaseFileExists(databasePath, service.ServiceName, serviceID);
            if (objServiceID.ServiceDetailsStatus == "Yes")
            {
                // The config's ServiceId is compared with services.service_ID through a query
                // parameter.
                objServiceID.ServiceDetailsStatus = CheckServiceIDInDatabase(serviceIDValue, databasePath, service.ServiceName, serviceID);
            }
            windowsServicesClassList.Add(objServiceID);
        }

        /// <summary>
        /// To append windows service database wize status  of object for windows service-mobile app
        /// </summary>   
        private void CreateObjectForDatabaseDetail(List<WindowsServicesClass> windowsServicesClassList, int serviceID, ServiceController service, string databasePath, XmlReader reader)
        {
            WindowsServicesClass objDatabaseConnection = new WindowsServicesClass();
            WindowsServicesClass objDatabaseFileExists = new WindowsServicesClass();

            objDatabaseFileExists.ServiceID = serviceID;
            objDatabaseFileExists.ServiceSubTaskID = (int)TreeNodeEnum.WindowService;
            objDatabaseFileExists.ServiceTaskName = "DatabaseFileExists";
            objDatabaseFileExists.ServiceName = service.ServiceName;
            objDatabaseFileExists.ServiceDetailsToDisplay = "Does the Database File exist on Device?";
            objDatabaseFileExists.ServiceDetailsValue = reader.GetAttribute("value");
            // The file row is filled first, because the connection row below uses its status.
            objDatabaseFileExists.ServiceDetailsStatus = IsDatabaseFileExists(databasePath, service.ServiceName, serviceID);

            windowsServicesClassList.Add(objDatabaseFileExists);

            objDatabaseConnection.ServiceID = serviceID;
            objDatabaseConnection.ServiceSubTaskID = (int)TreeNodeEnum.WindowService;
            objDatabaseConnection.ServiceTaskName = "DatabasePath";
            objDatabaseConnection.ServiceName = service.ServiceName;
            objDatabaseConnection.ServiceDetailsToDisplay = "Is Windows service able to communicate with database?";
            objDatabaseConnection.ServiceDetailsValue = reader.GetAttribute("value");
            // Starts from the service's running state. The connection row ends as Yes only when
            // the service is running, the file exists and the services table has at least one row.
            // For example, running, file present and an empty table give No.
            objDatabaseConnection.ServiceDetailsStatus = WindowsServiceStatus(service.ServiceName, serviceID);
            if (objDatabaseConnection.ServiceDetailsStatus == "Yes" & objDatabaseFileExists.ServiceDetailsStatus == "Yes")
            {
                objDatabaseConnection.ServiceDetailsStatus = CheckDatabaseConnection(databasePath, service.ServiceName, serviceID);
            }
            else
            {
                objDatabaseConnection.ServiceDetailsStatus = "No";
            }
            windowsServicesClassList.Add(objDatabaseConnection);
        }

        /// <summary>
        /// To append SignalR path wize status  of object for windows service-mobile app
        /// </summary>   
        private void CreateObjectForSignalR(List<WindowsServicesClass> windowsServicesClassList, int serviceID, ServiceController service, XmlReader reader )
        {
            WindowsServicesClass objSignalRPath = new WindowsServicesClass();
            objSignalRPath.ServiceID = serviceID;
            objSignalRPath.ServiceSubTaskID = (int)TreeNodeEnum.HubSignalR;
            objSignalRPath.ServiceTaskName = "SignalR";
            objSignalRPath.ServiceName = service.ServiceName;
            objSignalRPath.ServiceDetailsToDisplay = "Is SignalR connected/running? ";
            objSignalRPath.ServiceDetailsValue = reader.GetAttribute("value");
            // Cleared first so a previous service's hub result cannot carry over to this service.
            IsSignalRConnected = string.Empty;
            // Blocks for up to five seconds while the connection starts. StateCheck can fill
            // IsSignalRConnected during that wait.
            CreateConnectionForHUB(SignalrPath, service.ServiceName, serviceID);
            // IsSignalRConnected is a form field written by the StateChanged handler, not a return
            // value. If no state change arrives within the wait, the field stays empty.
            objSignalRPath.ServiceDetailsStatus = IsSignalRConnected;
            windowsServicesClassList.Add(objSignalRPath);
        }

        /// <summary>
        /// To append windows service Exist on device status  of object for windows service-mobile app
        /// </summary>   
        private void CreateObjectForWSStatus(List<WindowsServicesClass> windowsServicesClassList, int serviceID, ServiceController service, WindowsServicesClass objWindowsServicesClassIsRunning)
        {
            objWindowsServicesClassIsRunning.ServiceID = serviceID;
            objWindowsServicesClassIsRunning.ServiceSubTaskID = (int)TreeNodeEnum.WindowService;
            objWindowsServicesClassIsRunning.ServiceTaskName = "WSStatus";
            objWindowsServicesClassIsRunning.ServiceName = service.ServiceName;
            objWindowsServicesClassIsRunning.ServiceDetailsToDisplay = "Is Windows Service running? ";
            // No config value applies to this check, so the value column shows N/A.
            objWindowsServicesClassIsRunning.ServiceDetailsValue = "N/A";
            // The running state is always the first row for each service, so it is the row
            // BindTreeView picks to name the tree node.
            objWindowsServicesClassIsRunning.ServiceDetailsStatus = this.WindowsServiceStatus(service.ServiceName, serviceID);
            windowsServicesClassList.Add(objWindowsServicesClassIsRunning);
        }

        /// <summary>
        /// To Config file not exist wize status  of object for windows service-mobile app
        /// </summary> 
        private void CreateObjectForWSConfigExist(List<WindowsServicesClass> windowsServicesClassList, int serviceID, ServiceController service, WindowsServicesClass objWindowsServicesClassIsRunning)
        {
            // Uses the same task name as the running-state row, with a fixed No. With this row,
            // the service node and the Windows Service sub-node show their failed icons. The Hub
            // and Self-Hosted sub-nodes have no rows at all, so they show failed icons as well.
            WindowsServicesClass objWindowsServicesClassIsConfigExist = new WindowsServicesClass();
            objWindowsServicesClassIsConfigExist.ServiceID = serviceID;
            objWindowsServicesClassIsConfigExist.ServiceSubTaskID = (int)TreeNodeEnum.WindowService;
            objWindowsServicesClassIsConfigExist.ServiceTaskName = "WSStatus";
            objWindowsServicesClassIsConfigExist.ServiceName = service.ServiceName;
            objWindowsServicesClassIsConfigExist.ServiceDetailsToDisplay = "Is windows service Config file Exist on device?";
            objWindowsServicesClassIsConfigExist.ServiceDetailsValue = "N/A";
            objWindowsServicesClassIsConfigExist.ServiceDetailsStatus = "No";
            windowsServicesClassList.Add(objWindowsServicesClassIsConfigExist);
        }
        /// <summary>
        /// Bind gridview
        /// </summary>  
        public void BindGridView(List<WindowsServicesClass> windowsServicesClassList, int subTaskID)
        {
            try
            {
                // Unbinding first and then setting AutoGenerateColumns off with ColumnCount 5
                // gives five plain columns. AddColumns maps them to WindowsServicesClass
                // properties through DataPropertyName.
                gvServiceDetails.DataSource = null;
                gvServiceDetails.AutoGenerateColumns = false;
                gvServiceDetails.ColumnCount = 5;
                AddColumns();

                // Coloring gridview header
                gvServiceDetails.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 88, 90);
                gvServiceDetails.EnableHeadersVisualStyles = false;

                /* To display self host signalr windows service value & self host signalr mobileApp value durind 
                 * self host is selected 
                 */
                if (subTaskID == (int)TreeNodeEnum.SelfHostedSignalR)
                {
                    // The fifth column (OtherValue) holds the desktop app's value, which only
                    // self-hosted rows fill.
                    gvServiceDetails.Columns[4].Visible = true;
                }
                else
                {
                    gvServiceDetails.Columns[4].Visible = false;
                }

                gvServiceDetails.DataSource = windowsServicesClassList;
                // The first row's selection text colour follows the same rule as the row colour:
                // green for Yes, red for anything else, including a null status.
                if (gvServiceDetails.Rows.Count > 0)
                {
                    if (gvServiceDetails.Rows[0].Cells[2].Value != null)
                    {
                        if (gvServiceDetails.Rows[0].Cells[2].Value.ToString() == "Yes")
                        {
                            gvServiceDetails.Rows[0].DefaultCellStyle.SelectionForeColor = Color.Green;
                        }
                        else
                        {
                            gvServiceDetails.Rows[0].DefaultCellStyle.SelectionForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        gvServiceDetails.Rows[0].DefaultCellStyle.SelectionForeColor = Color.Red;
                    }
                }

            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "BindGridView", ex.ToString());
            }
        }
        /// <summary>
        /// Relies on ColumnCount already being 5. Column 0 (service name) is hidden because the
        /// label above the grid shows the name. Column 2 holds the status that the paint and click
        /// handlers read by index.
        /// </summary>
        private void AddColumns()
        {
            gvServiceDetails.Columns[0].Name = "ServiceName";
            gvServiceDetails.Columns[0].HeaderText = "Service Name";
            gvServiceDetails.Columns[0].DataPropertyName = "ServiceName";
            gvServiceDetails.Columns[0].Width = 250;
            gvServiceDetails.Columns[0].Visible = false;

            gvServiceDetails.Columns[1].Name = "ServiceDetailsToDisplay";
            gvServiceDetails.Columns[1].HeaderText = "Service Details";
            gvServiceDetails.Columns[1].DataPropertyName = "ServiceDetailsToDisplay";
            gvServiceDetails.Columns[1].Width = 250;

            gvServiceDetails.Columns[2].Name = "ServiceDetailsStatus";
            gvServiceDetails.Columns[2].HeaderText = "Current Status";
            gvServiceDetails.Columns[2].DataPropertyName = "ServiceDetailsStatus";
            gvServiceDetails.Columns[2].Width = 100;

            gvServiceDetails.Columns[3].Name = "ServiceDetailsValue";
            gvServiceDetails.Columns[3].HeaderText = "Windows Service config Value";
            gvServiceDetails.Columns[3].DataPropertyName = "ServiceDetailsValue";
            gvServiceDetails.Columns[3].Width = 250;

            gvServiceDetails.Columns[4].Name = "OtherValue";
            gvServiceDetails.Columns[4].HeaderText = "Windows app config Value";
            gvServiceDetails.Columns[4].DataPropertyName = "OtherValue";
            gvServiceDetails.Columns[4].Width = 250;
        }
        /// <summary>
        /// To bind treeview
        /// </summary>
        /// <param name="windowsServicesClassList"></param>
        public void BindTreeView(List<WindowsServicesClass> windowsServicesClassList)
        {
            try
            {
                this.treeViewServices.Nodes.Clear();
                // Orders the rows by service ID and keeps the first row of each group, which is
                // that service's running-state row. This gives one entry per service, carrying its
                // name.
                IEnumerable<WindowsServicesClass> winServicesList = windowsServicesClassList.OrderBy(c => c.ServiceID).GroupBy(g => g.ServiceID).Select(x => x.FirstOrDefault());

                this.treeViewServices.ForeColor = Color.FromArgb(238, 238, 238);
                this.treeViewServices.ItemHeight = 25;
                AddTreeNodes(winServicesList);
                // Selecting the first service node raises AfterSelect, which fills the name label
                // and the error text. With no services, Nodes[0] throws and the catch only logs
                // it.
                this.treeViewServices.SelectedNode = this.treeViewServices.Nodes[0];
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "BindTreeView", ex.ToString());
            }
        }

        /// <summary>
        /// Add tree node to TreeView.
        /// </summary>
        /// <param name="winServicesList"></param>        
        private void AddTreeNodes(IEnumerable<WindowsServicesClass> winServicesList)
        {
            // For each service, adds a top node named by its service ID and three sub-nodes named
            // "1", "2" and "3". The selection handler parses these names back into sub-task IDs,
            // so they must equal the WindowService, HubSignalR and SelfHostedSignalR values for
            // the row lookups to match.
            foreach (WindowsServicesClass objService in winServicesList)
            {
                TreeNode treeNode = new TreeNode();
                treeNode.Name = objService.ServiceID.ToString();
                treeNode.Text = objService.ServiceName;
                // Status comes from windowsServicesList, not from the list passed in. A node gets
                // the failed icon when any row of its service is No or empty, or when the field
                // has no rows for that service.
                IEnumerable<WindowsServicesClass> listOfStatus = windowsServicesList.Where(a => a.ServiceID == objService.ServiceID);

                if (listOfStatus.Count() > 0)
                {
                    if (listOfStatus.Where(a => a.ServiceDetailsStatus == "No").Count() > 0
                        || listOfStatus.Where(a => a.ServiceDetailsStatus == string.Empty).Count() > 0)
                    {
                        // The designer key names show that even image indexes are the disconnected
                        // images and odd indexes the connected ones: 0/1 for a service, 2/3 for
                        // the Windows service, 4/5 for the hub and 6/7 for self-host.
                        treeNode.ImageIndex = 0;
                    }
                    else
                    {
                        treeNode.ImageIndex = 1;
                    }
                }
                else
                {
                    treeNode.ImageIndex = 0;
                }
                treeViewServices.Nodes.Add(treeNode);
                // The new node is selected so the sub-nodes below can be added through
                // SelectedNode. Each selection also raises AfterSelect.
                treeViewServices.SelectedNode = treeNode;
                // Runs on every pass but always targets Nodes[0], so only the first service's node
                // is expanded.
                treeViewServices.Nodes[0].ExpandAll();

                /* Add windows service Sub Node in Service List */
                TreeNode treeNodeService = new TreeNode();
                treeNodeService.Name = "1";
                treeNodeService.Text = "Windows Service";
                treeViewServices.SelectedNode.Nodes.Add(treeNodeService);
                List<WindowsServicesClass> listOfStatusForService = GetListOfSelectedSubNode(objService.ServiceID.ToString(), (int)TreeNodeEnum.WindowService);
             
                if (listOfStatusForService.Count > 0)
                {
                    // Only "No" and empty count as failed. A "Status Changing" result from
                    // WindowsServiceStatus therefore still picks the connected image.
                    if (listOfStatusForService.Where(a => a.ServiceDetailsStatus == "No").Count() > 0
                        || listOfStatusForService.Where(a => a.ServiceDetailsStatus == string.Empty).Count() > 0)
                    {
                        treeNodeService.ImageIndex = 2;
                    }
                    else
                    {
                        treeNodeService.ImageIndex = 3;
                    }
                }
                else
                {
                    treeNodeService.ImageIndex = 2;
                }
                

                /* Add Signal R  Sub Node in Service List */
                TreeNode treeNodeSignalr = new TreeNode();
                treeNodeSignalr.Name = "2";
                treeNodeSignalr.Text = "Hub Signalr";
                treeViewServices.SelectedNode.Nodes.Add(treeNodeSignalr);
                // A service whose config has no SignalRHubPath key has no hub rows, so it shows
                // the disconnected hub image.
                List<WindowsServicesClass> listOfStatusForSignalr = GetListOfSelectedSubNode(objService.ServiceID.ToString(), (int)TreeNodeEnum.HubSignalR);
                if (listOfStatusForSignalr.Count > 0)
                {
                    if (listOfStatusForSignalr.Where(a => a.ServiceDetailsStatus == "No").Count() > 0
                     || listOfStatusForSignalr.Where(a => a.ServiceDetailsStatus == string.Empty).Count() > 0)
                    {
                        treeNodeSignalr.ImageIndex = 4;
                    }
                    else
                    {
                        treeNodeSignalr.ImageIndex = 5;
                    }
                }
                else
                {
                    treeNodeSignalr.ImageIndex = 4;
                }

                /* Add Self Host Signalr  Sub Node in Service List */
                TreeNode treeNodeSelfHost = new TreeNode();
                treeNodeSelfHost.Name = "3";
                treeNodeSelfHost.Text = "Self-Hosted Signalr";
                treeViewServices.SelectedNode.Nodes.Add(treeNodeSelfHost);
               

                // Self-hosted rows exist only when the config holds a SignalRMessageURL key.
                // Without it, the disconnected self-host image is used.
                List<WindowsServicesClass> listOfStatusForSelfHostSignalr = GetListOfSelectedSubNode(objService.ServiceID.ToString(), (int)TreeNodeEnum.SelfHostedSignalR);
                if (listOfStatusForSelfHostSignalr.Count > 0)
                {
                    if (listOfStatusForSelfHostSignalr.Where(a => a.ServiceDetailsStatus == "No").Count() > 0
                    || listOfStatusForSelfHostSignalr.Where(a => a.ServiceDetailsStatus == string.Empty).Count() > 0)
                    {
                        treeNodeSelfHost.ImageIndex = 6;
                    }
                    else
                    {
                        treeNodeSelfHost.ImageIndex = 7;
                    }
                }
                else
                {
                    treeNodeSelfHost.ImageIndex = 6;
                }
            }
        }

        /// <summary>
        /// Handles the AfterSelect event of the TreeView control.
        /// </summary>
        private void treeViewServices_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // A sub-node (level 1) shows that sub-task's rows in the grid. A service node
                // (level 0) clears the grid and shows only the errors recorded for the service as
                // a whole.
                if (e.Node.Level != 0)
                {
                    lblServiceName.Text = e.Node.Parent.Text;

                    /* To load details task wise - Windows service , Signalr, selfhost conditionaly */
                    string serviceID = e.Node.Parent.Name;
                    int serviceSubTaskID = Convert.ToInt32(e.Node.Name);
                    List<WindowsServicesClass> winServicesList = GetListOfSelectedSubNode(serviceID, serviceSubTaskID);

                    if (winServicesList.Count > 0)
                    {
                        // SelectedImageIndex is set to match the node's status image. Otherwise a
                        // selected node would fall back to the tree's SelectedImageIndex of 0.
                        if (winServicesList.Where(a => a.ServiceDetailsStatus == "No").Count() > 0
                        || winServicesList.Where(a => a.ServiceDetailsStatus == string.Empty).Count() > 0)
                        {
                            if (serviceSubTaskID == (int)TreeNodeEnum.WindowService)
                            {
                                e.Node.SelectedImageIndex = 2;
                            }
                            else if (serviceSubTaskID == (int)TreeNodeEnum.HubSignalR)
                            {
                                e.Node.SelectedImageIndex = 4;
                            }
                            else if (serviceSubTaskID == (int)TreeNodeEnum.SelfHostedSignalR)
                            {
                                e.Node.SelectedImageIndex = 6;
                            }
                        }
                        else
                        {
                            if (serviceSubTaskID == (int)TreeNodeEnum.WindowService)
                            {
                                e.Node.SelectedImageIndex = 3;
                            }
                            else if (serviceSubTaskID == (int)TreeNodeEnum.HubSignalR)
                            {
                                e.Node.SelectedImageIndex = 5;
                            }
                            else if (serviceSubTaskID == (int)TreeNodeEnum.SelfHostedSignalR)
                            {
                                e.Node.SelectedImageIndex = 7;
                            }
                        }
                    }
                    else
                    {
                        if (serviceSubTaskID == (int)TreeNodeEnum.WindowService)
                        {
                            e.Node.SelectedImageIndex = 2;
                        }
                        else if (serviceSubTaskID == (int)TreeNodeEnum.HubSignalR)
                        {
                            e.Node.SelectedImageIndex = 4;
                        }
                        else if (serviceSubTaskID == (int)TreeNodeEnum.SelfHostedSignalR)
                        {
                            e.Node.SelectedImageIndex = 6;
                        }
                    }

                    BindGridView(winServicesList, serviceSubTaskID);
                    // Errors are filtered by the same service ID and sub-task ID as the grid rows.
                    ShowErrorOnMessageLabel(serviceID, serviceSubTaskID);
                }
                else if (e.Node.Level == 0)
                {
                    lblServiceName.Text = e.Node.Text;
                    // Uses the same failure rule as AddTreeNodes: any No or empty row for this
                    // service gives image 0.
                    IEnumerable<WindowsServicesClass> listOfStatus = windowsServicesList.Where(a => a.ServiceID == Convert.ToInt32(e.Node.Name));

                    if (listOfStatus.Where(a => a.ServiceDetailsStatus == "No").Count() > 0 || listOfStatus.Where(a => a.ServiceDetailsStatus == string.Empty).Count() > 0)
                    {
                        e.Node.SelectedImageIndex = 0;
                    }
                    else
                    {
                        e.Node.SelectedImageIndex = 1;
                    }
                    // The columns are removed as well as the data source, so the grid stays empty
                    // until a sub-node is chosen and BindGridView rebuilds the columns.
                    this.gvServiceDetails.Columns.Clear();
                    this.gvServiceDetails.DataSource = null;

                    // Sub-task 0 selects the errors recorded for the service as a whole, such as a
                    // missing config file.
                    ShowErrorOnMessageLabel(e.Node.Name, 0);
                }
            }

            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "treeViewServices_AfterSelect", ex.ToString());
            }
        }

        /// <summary>
        /// Shows the collected errors for the selected service and sub task.
        /// </summary>   
        public void ShowErrorOnMessageLabel(string serviceID, int serviceSubTaskID)
        {
            // Matches errors for this service and sub-task, plus any stored with service ID 0.
            // serviceID must be numeric text, because Convert.ToInt32 runs on it for each record.
            IEnumerable<ServiceSpecificErrorClass> errorList = serviceErrorList.Where(a => (a.ServiceID == Convert.ToInt32(serviceID) && a.ServiceSubTaskID == serviceSubTaskID) || a.ServiceID == 0);
            // If the panel is open, the toggle closes it first, so the panel, tree and form
            // heights return to their closed sizes before the text is replaced.
            if (lblErrorMessage.Visible)
            {
                ShowHideOnShowErrorMessage();
            }
            lblErrorMessage.Text = string.Empty;
            lblErrorDetails.Visible = false;
            lblErrorMessage.Visible = false;
            errormessage_display.Height = 0;
            StringBuilder builder = new StringBuilder();
            if (errorList.Count() > 0)
            {
                // The text starts with the current time, then one line per error followed by a
                // dashed separator.
                builder.AppendLine("Date :" + DateTime.Now.ToString());
                btnShowErrorMessage.Visible = true;
                btnShowErrorMessage.Image = (System.Drawing.Image)imgObject;

                foreach (ServiceSpecificErrorClass objErrorClass in errorList)
                {
                    builder.AppendLine(" ||Windows Service Name:" + objErrorClass.ServiceName + " || Function Name:" + objErrorClass.FunctionName + " ||ErrorMessage:" + objErrorClass.ErrorMessage);
                    builder.AppendLine("-----------------------------------------------------------------------------------------------------------------------------------------");
                }
                lblErrorMessage.Text = builder.ToString();
            }
            else
            {
                btnShowErrorMessage.Visible = false;
            }
        }

        /// <summary>
        /// Gridview row prepaint event handler to display green color in case status is YES.
        /// </summary>      
        private void gvServiceDetails_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            try
            {
                // Runs before each row paints and colours its text by the status column: green for
                // Yes, red for anything else. Rows with a null status keep their colour.
                if (gvServiceDetails.Rows[e.RowIndex].Cells[2].Value != null)
                {
                    if (gvServiceDetails.Rows[e.RowIndex].Cells[2].Value.ToString() == "Yes")
                    {
                        gvServiceDetails.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Green;
                    }
                    else
                    {
                        gvServiceDetails.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "gvServiceDetails_RowPrePaint", ex.ToString());
            }
        }

        /// <summary>
        /// Gridview cell click event to make sore color remain on selection.
        /// </summary>      
        private void gvServiceDetails_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Sets the clicked row's selection colour to match its status, so the text keeps
                // its green or red while selected instead of taking the default highlight colour.
                if (this.gvServiceDetails.Rows.Count > 0 && gvServiceDetails.Rows[e.RowIndex].Cells[2].Value != null)
                {
                    if (gvServiceDetails.Rows[e.RowIndex].Cells[2].Value.ToString() == "Yes")
                    {
                        gvServiceDetails.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = Color.Green;
                    }
                    else
                    {
                        gvServiceDetails.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "gvServiceDetails_CellClick", ex.ToString());
            }
        }

        /// <summary>
        /// Returns the Version of the assembly.
        /// </summary>

        private void GetVersion()
        {
            // Reads the file version of the running executable from its location on disk.
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            lblVersion.Text = "Version: " + fileVersionInfo.FileVersion;
        }

        /// <summary>
        /// Returns the path of config file for given service.
        /// </summary>
        /// <param name="serviceName">ServiceName </param>
        /// <returns>string.Empty OR configPath </returns>
        private string GetConfigPath(string serviceName, int serviceID)
        {
            try
            {

                // Get the Service Status			
                // The service name is placed inside single quotes in the WMI object path, so the
                // name must not itself contain a quote.
                ManagementObject wmiService = new ManagementObject("Win32_Service.Name='" + serviceName + "'");
                // Get loads the service's WMI properties. A name with no matching Win32_Service
                // entry throws, and the catch returns an empty path.
                wmiService.Get();
                string servicepath = wmiService.GetPropertyValue("PathName").ToString();
                // Expects PathName to be quoted. For "C:\Svc\Host.exe" with its quotes, dropping
                // the last character removes the closing quote, ".config" is appended, and
                // dropping the first character removes the opening quote. The result is
                // C:\Svc\Host.exe.config.
                string configPath = servicepath.Remove(servicepath.Length - 1, 1) + ".config";
                return configPath.Remove(0, 1);
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "GetConfigPath", ex.ToString());
                ServiceSpecificErrorLog(serviceName, (int)TreeNodeEnum.WindowService, ex.Message, serviceID, "GetConfigPath");
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the result if database file exists
        /// </summary>
        /// <param name="dbPath">path of database</param>
        /// <returns>Yes/No</returns>
        private string IsDatabaseFileExists(string dbPath, string serviceName, int serviceID)
        {
            try
            {
                // File.Exists returns false rather than throwing for null, empty or inaccessible
                // paths, so a missing DatabasePath value gives No.
                if (File.Exists(dbPath))
                {
                    return "Yes";
                }
                return "No";
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "IsDatabaseFileExists", ex.ToString());
                ServiceSpecificErrorLog(serviceName, (int)TreeNodeEnum.WindowService, ex.Message, serviceID, "GetConfigPath");
                return string.Empty;
            }
        }

        /// <summary>
        /// To check if database connection is working fine or not. This function checks it by Select count query.
        /// </summary>
        /// <param name="databasePath">string databasePath(path of database)</param>
        /// <returns>Yes/No</returns>
        private string CheckDatabaseConnection(string databasePath, string wServiceName, int wServiceID)
        {
            int iNoOfCount = 0;

            try
            {
                // Counts the rows in services: any row gives Yes and an empty table gives No. Any
                // failure, including a null ConnectionManager, gives an empty status, which the
                // tree also treats as failed.
                string selectQuery = "select count(service_ID)cnt from services ";
                using (DbConnection sqlite_conn = ConnectionManager.OpenConnection())
                {
                    using (var command = sqlite_conn.CreateCommand())
                    {
                        command.CommandText = selectQuery;
                        iNoOfCount = Convert.ToInt32(command.ExecuteScalar());
                    }
                    sqlite_conn.Close();
                }

                if (iNoOfCount > 0)
                {
                    return "Yes";
                }
                return "No";
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "CheckDatabaseConnection", ex.ToString());
                ServiceSpecificErrorLog(wServiceName, (int)TreeNodeEnum.WindowService, ex.Message, wServiceID, "CheckDatabaseConnection");
                return string.Empty;
            }
        }

        /// <summary>
        /// To check if service id exist in database or not
        /// </summary>
        /// <param name="serviceID">string</param>
        /// <param name="databasePath">string</param>
        /// <returns>string</returns>
        private string CheckServiceIDInDatabase(string serviceID, string databasePath, string wServiceName, int windowsServiceID)
        {
            try
            {
                int noOfCount = 0;
                string selectQuery = "select count(service_ID) cnt from services where service_ID = @serviceId";
                using (DbConnection sqlite_conn = ConnectionManager.OpenConnection())
                {
                    using (var command = sqlite_conn.CreateCommand())
                    {
                        command.CommandText = selectQuery;
                        DbParameter serviceIdParameter = command.CreateParameter();
                        serviceIdParameter.ParameterName = "@serviceId";
                        // The value is bound as a parameter, so it never becomes part of the SQL
                        // text. A null ID is sent as DBNull, which matches no row and gives No.
                        serviceIdParameter.Value = (object)serviceID ?? DBNull.Value;
                        command.Parameters.Add(serviceIdParameter);
                        noOfCount = Convert.ToInt32(command.ExecuteScalar());
                    }
                    sqlite_conn.Close();
                }

                if (noOfCount > 0)
                {
                    return "Yes";
                }
                return "No";
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "CheckServiceIDInDatabase", ex.ToString());
                ServiceSpecificErrorLog(wServiceName, (int)TreeNodeEnum.WindowService, ex.Message, windowsServiceID, "CheckServiceIDInDatabase");
                // Unlike most checks here, a failure returns No rather than empty; the tree treats
                // both as failed.
                return "No";
            }
        }

        /// <summary>
        /// To check if device id(workstation id) exist in database or not.
        /// </summary>
        /// <param name="deviceID">string deviceID</param>
        /// <param name="databasePath">string databasePath</param>
        /// <returns>string</returns>
        private string CheckDeviceIDInDatabase(string deviceID, string databasePath, string serviceName, int serviceID)
        {
            try
            {
                int noOfCount = 0;
                // Uses the same count-by-parameter pattern as the service ID check, against
                // mobiledb_info.DeviceID. A failure returns empty.
                string selectQuery = "select count(DeviceID) from mobiledb_info where DeviceID = @deviceId";
                using (DbConnection sqlite_conn = ConnectionManager.OpenConnection())
                {
                    using (var command = sqlite_conn.CreateCommand())
                    {
                        command.CommandText = selectQuery;
                        DbParameter deviceIdParameter = command.CreateParameter();
                        deviceIdParameter.ParameterName = "@deviceId";
                        deviceIdParameter.Value = (object)deviceID ?? DBNull.Value;
                        command.Parameters.Add(deviceIdParameter);
                        noOfCount = Convert.ToInt32(command.ExecuteScalar());
                    }
                }

                if (noOfCount > 0)
                {
                    return "Yes";
                }
                return "No";
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "CheckDeviceIDInDatabase", ex.ToString());
                ServiceSpecificErrorLog(serviceName, (int)TreeNodeEnum.WindowService, ex.Message, serviceID, "CheckDeviceIDInDatabase");
                return string.Empty;
            }
        }

        /// <summary>
        /// To get device id for a database
        /// </summary>
        /// <param name="databasePath">string databasePath</param>
        /// <returns>string</returns>
        private string GetDeviceIdFromDatabase(string databasePath, int serviceID, string serviceName)
        {
            try
            {
                string deviceId = string.Empty;
                // ExecuteScalar returns the first column of the first row. Convert.ToString turns
                // both a null (no rows) and DBNull into an empty string.
                string selectQuery = "select DeviceID from mobiledb_info";
                using (DbConnection sqlite_conn = ConnectionManager.OpenConnection())
                {
                    using (var command = sqlite_conn.CreateCommand())
                    {
                        command.CommandText = selectQuery;
                        deviceId = Convert.ToString(command.ExecuteScalar());
                    }
                }

                return deviceId;
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "CheckDeviceIDInDatabase", ex.ToString());
                ServiceSpecificErrorLog(serviceName, (int)TreeNodeEnum.WindowService, ex.Message, serviceID, "CheckDeviceIDInDatabase");
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the status of given service.
        /// </summary>
        /// <param name="serviceName">ServiceName </param>
        /// <returns>Windows Service Status</returns>
        private string WindowsServiceStatus(string serviceName, int serviceID)
        {
            // Only Running counts as Yes. Stopped, Paused, StartPending and StopPending give No,
            // and any other state, such as ContinuePending or PausePending, gives "Status
            // Changing". Reading Status for an unknown service throws, and the catch returns
            // empty.
            ServiceController sc = new ServiceController(serviceName);
            try
            {
                switch (sc.Status)
                {
                    case ServiceControllerStatus.Running:
                        return "Yes";
                    case ServiceControllerStatus.Stopped:
                        return "No";
                    case ServiceControllerStatus.Paused:
                        return "No";
                    case ServiceControllerStatus.StopPending:
                        return "No";
                    case ServiceControllerStatus.StartPending:
                        return "No";

                    default:
                        return "Status Changing";
                }
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "WindowsServiceStatus", ex.ToString());
                ServiceSpecificErrorLog(serviceName, (int)TreeNodeEnum.WindowService, ex.ToString(), serviceID, "WindowsServiceStatus");
                return string.Empty;
            }
        }

        /// <summary>
        /// Determine whether windows service & mobileApp has matching self host signalr value.
        /// </summary>
        /// <param name="wSSignalRURL">self host URL in windows service</param>
        /// <param name="mobileAppSelfHostURL">Self host URL in mobileApp db</param>
        /// <returns>Yes/No</returns>
        private string IsSelfHostSignalrURLMatching(string wSSignalRURL, string mobileAppSelfHostURL)
        {
            // Exact ordinal comparison of the two URLs; the first argument must not be null.
            if (wSSignalRURL.Equals(mobileAppSelfHostURL))
            {
                return "Yes";
            }
            return "No";
        }

        /// <summary>
        /// Returns the 4 characters after the first 17 of the given self host URL.
        /// </summary>
        /// <param name="url">conatins selfhost path num</param>
        /// <returns>port number from URL</returns>
        private string ExtractPort(string url, string serviceName, int serviceID)
        {
            try
            {
                return url.Remove(0, 17).Substring(0, 4);
                //We calculated 17 character manually though to get 4 consecutive character as portnumber

            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "ExtractPort", ex.ToString());
                ServiceSpecificErrorLog(serviceName, (int)TreeNodeEnum.SelfHostedSignalR, ex.Message, serviceID, "GetConfigPath");
                return string.Empty;
            }
        }

        /// <summary>
        /// Determine whether windows service & mobileApp has matching self host signalr port.
        /// </summary>
        /// <param name="wSSignalRPort">self host port in windows service</param>
        /// <param name="mobileAppSelfHostPort">Self host port in mobileApp config</param>
        /// <returns>Yes/No</returns>
        private string IsSelfHostSignalrPortMatching(string wSSignalRPort, string mobileAppSelfHostPort)
        {
            // Compares the two four-character strings exactly, so "8080" and "8081" give No.
            if (wSSignalRPort.Equals(mobileAppSelfHostPort))
            {
                return "Yes";
            }
            return "No";
        }

        /// <summary>
        /// To get Self hosted Signalr URL from the Mobile App config file next to the database.
        /// </summary>
        /// <returns>Self Hosted Signalr URL</returns>
        private string GetSelfHostSignalrURL(string selfHostURL, string dbPath, string serviceName, int serviceID)
        {
            try
            {
                // The desktop app's config is looked for under a fixed file name in the database's
                // folder. For example, a database at C:\Data\local.db points to that name inside
                // C:\Data.
                string configPath = Path.GetDirectoryName(dbPath) + "\\emsChartsWindows.exe.config";

                string selfHostSignalrURL = string.Empty;
                if (File.Exists(configPath))
                {
                    // Using XmlReader to Read configuration File
                    using (XmlReader reader = XmlReader.Create(configPath))
                    while (reader.Read())
                    {
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            // Check whether windows service config signalR URL matches with mobileapp selfhost signalR URL
                            if (reader.Name == "add")
                            {
                                // Stops at the first SignalRMessageURL key. If the file or key is
                                // missing, the URL stays empty.
                                if (reader.HasAttributes && reader.GetAttribute("key") == "SignalRMessageURL")
                                {
                                    selfHostSignalrURL = reader.GetAttribute("value");
                                    break;
                                }
                            }
                        }
                    }
                }
                return selfHostSignalrURL;
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "GetSelfHostSignalrURL", ex.ToString());
                ServiceSpecificErrorLog(serviceName, (int)TreeNodeEnum.SelfHostedSignalR, ex.Message, serviceID, "GetSelfHostSignalrURL");
                return string.Empty;
            }
        }

        /// <summary>
        /// To fill service error list with errors related to service.
        /// </summary>      
        public void ServiceSpecificErrorLog(string serviceName, int serviceSubTaskID, string errorMessage, int serviceID, string functionName)
        {
            // Appends one error record. ShowErrorOnMessageLabel shows it later, and the next scan
            // discards it.
            ServiceSpecificErrorClass objServiceSpecificErrorClass = new ServiceSpecificErrorClass();
            objServiceSpecificErrorClass.ServiceName = serviceName;
            objServiceSpecificErrorClass.ErrorMessage = errorMessage;
            objServiceSpecificErrorClass.ServiceSubTaskID = serviceSubTaskID;
            objServiceSpecificErrorClass.ServiceID = serviceID;
            objServiceSpecificErrorClass.FunctionName = functionName;
            serviceErrorList.Add(objServiceSpecificErrorClass);
        }

        /// <summary>
        /// To Hide or Display error message
        /// </summary>      
        public void ShowHideOnShowErrorMessage()
        {
            // Toggles on the message label's visibility. Opening grows the details panel and the
            // tree by 45 pixels, sets the message panel to 130, the main panel to 471 and the form
            // to 527. Closing shrinks the two by 45 and sets 0, 426 and 467. Because the tree and
            // panel heights change relative to their current values, every open must be followed
            // by a close.
            if (lblErrorMessage.Visible == true)
            {
                pnlServiceDetails.Height = pnlServiceDetails.Height - 45;
                treeViewServices.Height = treeViewServices.Height - 45;

                lblErrorDetails.Visible = false;
                lblErrorMessage.Visible = false;
                errormessage_display.Height = 0;
                // Moves the footer to sit directly under the tree's new bottom edge.
                footer.Location = new Point(treeViewServices.Location.X, treeViewServices.Location.Y + treeViewServices.Height);
                this.pnlMain.Height = 426;
                this.Height = 467;
            }
            else
            {
                pnlServiceDetails.Height = pnlServiceDetails.Height + 45;
                treeViewServices.Height = treeViewServices.Height + 45;

                lblErrorDetails.Visible = true;
                lblErrorDetails.Text = "Error Details";
                lblErrorMessage.Visible = true;
                errormessage_display.Height = 130;
                footer.Location = new Point(treeViewServices.Location.X, treeViewServices.Location.Y + treeViewServices.Height);
                this.pnlMain.Height = 471;
                this.Height = 527;
            }
            footer.Location = new Point(treeViewServices.Location.X, treeViewServices.Location.Y + treeViewServices.Height);
            // to color error message
            errormessage_display.BackColor = Color.FromArgb(255, 240, 240);
            lblErrorMessage.BackColor = Color.FromArgb(255, 240, 240);
            lblErrorMessage.ForeColor = Color.FromArgb(204, 35, 35);
        }

        private List<WindowsServicesClass> GetListOfSelectedSubNode(string serviceID, int serviceSubTaskID)
        {
            // Filters windowsServicesList by service ID (parsed from text) and sub-task ID. It
            // returns a new list, which is empty when nothing matches.
            return windowsServicesList.Where(a => a.ServiceID == Convert.ToInt32(serviceID) && a.ServiceSubTaskID == serviceSubTaskID).ToList();
        }

        /// <summary>
        /// To open connection for localdb created by windows service.
        /// </summary>
        /// <param name="databasePath">path of database</param>
        public emsChartsWindows.Framework.Data.Sqlite.IConnectionManager OpenLocalDBConnection(string databasePath)
        {
            // Throws for an empty path or a missing file, which the scan's caller catches and
            // records. Otherwise it builds an SQLite connection manager for the file with a fixed
            // password string, and callers open one connection through it per query.
            if (string.IsNullOrEmpty(databasePath))
            {
                throw new ConfigurationErrorsException("databasePath is missing");
            }
            if (!File.Exists(databasePath))
            {
                throw new FileNotFoundException("Database file is not found at '" + databasePath + "'");
            }
            return new emsChartsWindows.Framework.Data.Sqlite.ConnectionManagerSQLite(
              new emsChartsWindows.Database.ConnectionManagerConfiguration(databasePath, "<DATABASE_PASSWORD>"));
        }

        /// <summary>
        /// Create Signal R hub Connection.
        /// </summary>
        /// <param name="signalRURL">Contains signalr URL</param>
        private string CreateConnectionForHUB(string signalRURL, string serviceName, int serviceID)
        {
            try
            {
                // Each call creates a new connection and subscribes StateCheck to it, so that
                // connection's state changes write the hub result.
                connectionHub = new HubConnection(signalRURL);

                _hubProxy = this.connectionHub.CreateHubProxy("NotificationsHub");

                this.connectionHub.StateChanged += StateCheck;

                // Wait(5000) blocks for up to five seconds and returns without throwing on
                // timeout. The status then stays whatever StateCheck wrote, which can be empty.
                this.connectionHub.Start().Wait(5000);

               

            }
            catch (HubException HubEx)
            {
                logService.Fatal("EMSWindowsService", "CreateConnectionForMessage : Hub Exception", HubEx.ToString());
                // Hub failures are recorded under the HubSignalR sub-task, so they show with the
                // Hub Signalr node.
                ServiceSpecificErrorLog(serviceName, (int)TreeNodeEnum.HubSignalR, HubEx.Message, serviceID, "CreateConnectionForHUB");
            }
            catch (Exception ex)
            {
                logService.Fatal("EMSWindowsService", "CreateConnectionForMessage", ex.ToString());
                ServiceSpecificErrorLog(serviceName, (int)TreeNodeEnum.HubSignalR, ex.Message, serviceID, "CreateConnectionForHUB");
                this.connectionHub.Stop();
                this.connectionHub.Dispose();
            }
            // Always returns empty; the real result is delivered through IsSignalRConnected.
            return string.Empty;
        }


        /// <summary>
        /// Check state change handle method.
        /// </summary>
        /// <param name="state">for state chane during signalr start</param>
        private void StateCheck(StateChange state)
        {
            try
            {
                // Only Disconnected and Connected change the stored result. Connecting and
                // Reconnecting leave it as it was, and so does the Disconnected that the Stop
                // below raises.
                if (state.NewState == ConnectionState.Disconnected && state.OldState != ConnectionState.Connected)
                {
                    // For example, a failed start goes from Connecting to Disconnected and records
                    // No.
                    IsSignalRConnected = "No";
                }
                else if (state.NewState == ConnectionState.Connected)
                {
                    IsSignalRConnected = "Yes";
                    // Once connected, the check is finished, so the connection is stopped and
                    // disposed straight away.
                    connectionHub.Stop();
                    connectionHub.Dispose();
                }
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "StateCheck", ex.Message);
            }
        }

        private void btnShowErrorMessage_Click(object sender, EventArgs e)
        {
            // Opens or closes the error panel under the grid, resizing the panels and the form.
            ShowHideOnShowErrorMessage();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Clearing first leaves the tree holding only the placeholder nodes that
                // CreateListOfServices adds during the scan.
                this.treeViewServices.Nodes.Clear();
                this.gvServiceDetails.BackgroundColor = Color.FromArgb(240, 240, 240);
                this.pnlMain.BackColor = Color.FromArgb(22, 55, 89);
                this.treeViewServices.BackColor = Color.FromArgb(84, 88, 90);
                progBarLoadService.Visible = true;
                lblProgressMessage.Visible = true;
                // The result is stored before BindTreeView, so the icons reflect this scan and not
                // the previous one.
                windowsServicesList = CreateListOfServices();
                lblServiceName.Text = string.Empty;
                BindTreeView(windowsServicesList);
                // The grid is emptied until the user picks a sub-node.
                this.gvServiceDetails.DataSource = null;
                this.gvServiceDetails.Columns.Clear();
                if (this.lblErrorMessage.Text.Length > 0)
                {
                    btnShowErrorMessage.Visible = true;
                    btnShowErrorMessage.Image = (System.Drawing.Image)imgObject;
                }
                else
                {
                    btnShowErrorMessage.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Arrow;
                logService.Fatal("frmMobileAdminComponentTest", "btnRefresh_Click", ex.ToString());
            }
            finally
            {
                // The finally block restores the cursor and hides the progress controls even when
                // the scan throws.
                Cursor.Current = Cursors.Arrow;
                progBarLoadService.Visible = false;
                lblProgressMessage.Visible = false;
            }
        }

        private void btnDownloadNet4Log_Click(object sender, EventArgs e)
        {
            try
            {
                // The log is looked for in the application's base folder under a fixed file name.
                string ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
                string filename = "Log4Net_MobileAdminComponentTest";
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = filename;
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string strSourFilePath = Path.Combine(ApplicationPath, "Log4Net_MobileAdminComponentTest.log");
                // ".log" is appended to whatever name the dialog returns, and File.Copy overwrites
                // any existing file at that path.
                string strDesFilepath = saveFileDialog.FileName + ".log";

                if (File.Exists(strSourFilePath))
                {
                    File.Copy(strSourFilePath, strDesFilepath, true);
                }
                else
                {
                    // When the source log is absent, the user is told and nothing is copied.
                    MessageBox.Show("No Log4Net_MobileAdminComponentTest.log file is available.");
                }
            }
            catch (Exception ex)
            {
                logService.Fatal("frmMobileAdminComponentTest", "btnDownloadNet4Log_Click", ex.ToString());
            }
        }
    }
}
