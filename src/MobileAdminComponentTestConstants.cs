/*
 * Holds the string constants for the evteZa service check tool in one place. They cover window and
 * message text, grid column names with their header captions, service metadata keys, config-file
 * keys and suffixes, a WMI object path prefix, SQL query text, the SignalR hub name, and pieces
 * for log entries and the log file name. Many values are fragments that only make sense once other
 * text is added before or after them. The class has no state or behaviour beyond these
 * compile-time constants.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Microsoft.AspNet.SignalR.Client.Http;
using System.Management.Instrumentation;
using log4net;

namespace MobileAdminComponentTest
{
    /// <summary>
    /// Constants for the MobileAdminComponentTest
    /// </summary>
    public class MobileAdminComponentTestConstants
    {
        #region Constants 

        public const string MOB_DB_PASSWORD = "<db-password>";      
        /// <summary>
        /// Shown when the evteZa Windows service is not installed; SERVICE_TITLE holds the same
        /// service name on its own.
        /// </summary>
        public const string NO_SERVICE_FOUND_MESSAGE = "evteZa Windows Service is not installed on this device.";
        public const string SERVICE_TITLE = "evteZa";
        public const string FORM_NAME = "frmMobileAdminComponentTest";
      
        public const string GET_SERVICES = "GetServices";
        public const string YES = "Yes";
        public const string NO = "No";
        public const string NA = "N/A";      
        /// <summary>
        /// ADD, KEY and VALUE match the element and attribute names of a standard .NET appSettings
        /// entry, written as add with key and value attributes.
        /// </summary>
        public const string ADD = "add";
        public const string KEY = "key";
        public const string VALUE = "value";             
        
        //Service MetaData Constants
        public const string UPDATE_SERVICE_DETAILS = "UpdateServiceDetails";        
        /// <summary>
        /// These keys name the per-service metadata items, such as the hub path, database path,
        /// IDs, status flags, self-host URL and port.
        /// </summary>
        public const string SIGNALR_HUB_PATH = "SignalRHubPath";
        public const string DATABASE_PATH = "DatabasePath";
        public const string SERVICE_ID = "ServiceId";
        public const string DEVICE_ID = "DeviceId";
        public const string SIGNALR_MESSAGE_URL = "SignalRMessageURL";        
        public const string WS_STATUS = "WSStatus";
        public const string DATABASE_FILE_EXISTS = "DatabaseFileExists";
        public const string SHURL = "SHUrl";
        public const string PORT = "Port";        

        //MobileAdminTest Constants
        public const string CREATE_LIST_OF_SERVICES = "CreateListOfServices";
        /// <summary>
        /// Starts with a period and a space, so it reads as a continuation when appended to earlier
        /// text.
        /// </summary>
        public const string SERVICE_NAME = ". Service Name :";
        public const string CONFIG_MISSING_MESSAGE = " config file not found.";
        public const string SIGNALR = "SignalR";
        /// <summary>
        /// Each SERVICE_DISPLAY text is a question caption for one check, and most end with a
        /// question mark or a trailing space.
        /// </summary>
        public const string SERVICE_DISPLAY_PORT_MESSAGE = "Is SelfHost Signalr Port Matching? ";
        public const string SERVICE_DISPLAY_SHURL_MESSAGE = "Is the SelfHost Signalr URL for windows service and mobile app matching? ";
        public const string SERVICE_DISPLAY_DEVICEID_MESSAGE = "Device ID exists in Windows service?";
        public const string SERVICE_DISPLAY_SERVICEID_MESSAGE = "Is the Windows service  ServiceID  matching with database serviceID? ";
        public const string SERVICE_DISPLAY_DBFILE_MESSAGE = "Does the Database File exist on Device?";
        public const string SERVICE_DISPLAY_DBPATH_MESSAGE = "Is Windows service able to communicate with database?";
        public const string SERVICE_DISPLAY_SIGNALR_MESSAGE = "Is SignalR connected/running? ";
        public const string SERVICE_DISPLAY_WSERVICE_MESSAGE = "Is Windows Service running? ";
        public const string SERVICE_CONFIG_EXIST_MESSAGE = "Is windows service Config file Exist on device?";        
        public const string BIND_GRID_VIEW = "BindGridView";
        public const string BIND_TREE_VIEW = "BindTreeView";
        /// <summary>
        /// Grid names come in pairs: a column name constant is followed by the header caption for
        /// that column, for example ServiceName with "Service Name".
        /// </summary>
        public const string SERVICE_NAME_GRID_COLUMN = "ServiceName";
        public const string SERVICE_NAME_HEADER = "Service Name";
        public const string SERVICE_DETAILS_TO_DISPLAY = "ServiceDetailsToDisplay";
        public const string SERVICE_DETAILS_HEADER = "Service Details";
        public const string SERVICE_DETAILS_STATUS = "ServiceDetailsStatus";
        public const string CURRENT_STATUS_HEADER = "Current Status";
        public const string SERVICE_DETAILS_VALUE = "ServiceDetailsValue";
        public const string SERVICE_DETAILS_VALUE_HEADER = "Windows Service config Value";
        public const string OTHER_VALUE = "OtherValue";
        public const string OTHER_VALUE_HEADER = "Windows app config Value";        
        public const string WINDOWS_SERVICE = "Windows Service";
        public const string HUB_SIGNALR = "Hub Signalr";
        public const string SELF_HOSTED_SIGNALR = "Self-Hosted Signalr";
        public const string TREEVIEWSERVICES_AFTERSELECT = "treeViewServices_AfterSelect";
        public const string DATE = "Date :";
        public const string GVSERVICEDETAILS_ROWPREPAINT = "gvServiceDetails_RowPrePaint";
        public const string GVSERVICEDETAILS_CELLCLICK = "gvServiceDetails_CellClick";
        public const string GET_CONFIG_PATH = "GetConfigPath";
        public const string STATUS_CHANGING = "Status Changing";
        public const string MISSING_LOG_MESSAGE = "No Log4Net_MobileAdminComponentTest.log file is available.";
        /// <summary>
        /// These three pieces each start with a "||" separator, so concatenating them with their
        /// values gives one delimited line, for example " ||Windows Service Name:X || Function
        /// Name:Y ||ErrorMessage:Z".
        /// </summary>
        public const string WINDOW_SERVICE_NAME = " ||Windows Service Name:";
        public const string FUNCTION_NAME = " || Function Name:";
        public const string ERROR_MESSAGE = " ||ErrorMessage:";
        public const string ERROR_MESSAGE_SEPERATOR = @"-----------------------------------------------------------------------------------------------------------------------------------------";
        /// <summary>
        /// A WMI object path prefix for the Win32_Service class; the service name and a closing
        /// single quote must be appended to make a complete path.
        /// </summary>
        public const string WIN32_SERVICE = "Win32_Service.Name='";
        /// <summary>
        /// PathName is the Win32_Service property that holds the service's executable path.
        /// </summary>
        public const string PATH_NAME = "PathName";
        /// <summary>
        /// Appending ".config" to an executable path gives the standard .NET configuration file
        /// name, such as app.exe.config.
        /// </summary>
        public const string CONFIG = ".config";
        public const string ISDATABASE_FILE_EXISTS = "IsDatabaseFileExists";
        public const string OPEN_DB_CONNECTION = "CheckDatabaseConnection_conn.open()";
        public const string CHECK_DATABASE_CONNECTION = "CheckDatabaseConnection";
        
        /// <summary>
        /// "cnt" is a column alias for the count; the text ends with a space so more SQL can be
        /// appended.
        /// </summary>
        public const string QUERY = "select count(service_ID)cnt from services ";        
        /// <summary>
        /// Ends with an equals sign and no quote, so the service ID value must be appended directly
        /// after it to make a complete query.
        /// </summary>
        public const string QUERY_SERVICEID = "select count(service_ID) cnt from services where service_ID =";
        /// <summary>
        /// Reads the DeviceID column from the mobiledb_info table.
        /// </summary>
        public const string QUERY_DEVICEID = "select DeviceID from mobiledb_info";
        public const string CHECK_SERVICEID_IN_DATABASE = "CheckServiceIDInDatabase";
        public const string CHECK_DEVICEID_IN_DATABASE = "CheckDeviceIDInDatabase";
        public const string WINDOWS_SERVICE_STATUS = "WindowsServiceStatus";
        public const string EXTRACT_PORT = "ExtractPort";
        public const string EXE_CONFIG = "exe.config";
        public const string GET_SELF_HOST_SIGNALR_URL = "GetSelfHostSignalrURL";        
        /// <summary>
        /// Name of a SignalR hub, in the form used for hub names with the SignalR client imported
        /// above.
        /// </summary>
        public const string NOTIFICATIONS_HUB = "NotificationsHub";

        //Sevice name
        public const string EMS_WINDOWS_SERVICE = "EMSWindowsService";

        //message
        public const string CREATE_CONNECTION_FOR_HUBEXCMESSAGE = "CreateConnectionForMessage : Hub Exception";
        public const string CREATE_CONNECTION_FOR_MESSAGE = "CreateConnectionForMessage";
        public const string CREATE_CONNECTION_FOR_HUB = "CreateConnectionForHUB";

        //Log constant
        public const string BTNREFRESH_CLICK = "btnRefresh_Click";
        /// <summary>
        /// Joined with LOG_EXTENSION this gives "Log4Net_MobileAdminComponentTest.log", the same
        /// file name quoted in MISSING_LOG_MESSAGE.
        /// </summary>
        public const string LOG4NET_MOBILEADMINCOMPONENTTEST = "Log4Net_MobileAdminComponentTest";
        public const string LOG_EXTENSION = ".log";
        public const string BTNDOWNLOADNET4LOG_CLICK = "btnDownloadNet4Log_Click";
        public const string ERROR_IMG_NAME = @"error";
        public const string ERROR_DETAILS = @"Error Details";

        public const string STATE_CHECK = "StateCheck";

        //Loading service details
        public const string LOADING_MSG = "Loading service details ";
        public const string OF = " of ";
        
        //Version
        public const string VERSION = "Version: ";

        #endregion
    }
}
