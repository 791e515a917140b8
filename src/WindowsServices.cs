/*
 * Two plain data holders with no behavior. One describes a detail of a service's sub-task, with
 * its displayed text, value and status. The other records an error raised by a named function
 * within a service sub-task.
 */
using System.ServiceProcess;
using System.Windows.Forms;

namespace MobileAdminComponentTest
{
    public class WindowsServicesClass
    {
        public int    ServiceID             { get; set; }
        public int    ServiceSubTaskID      { get; set; }
        public string ServiceSubTaskName    { get; set; }
        public string ServiceTaskName       { get; set; }
        public string ServiceName           { get; set; }
        public string ServiceDetailsToDisplay { get; set; }
        public string ServiceDetailsValue   { get; set; }
        public string OtherValue            { get; set; }
        public string ServiceDetailsStatus  { get; set; }
    }

    /// <summary>
    /// This class uses the same ServiceID and ServiceSubTaskID fields as WindowsServicesClass, so
    /// an error record can be matched to its detail rows on those two IDs.
    /// </summary>
    public class ServiceSpecificErrorClass
    {
        public int    ServiceID        { get; set; }
        public int    ServiceSubTaskID { get; set; }
        public string ServiceSubTaskName { get; set; }
        public string ServiceTaskName  { get; set; }
        public string ServiceName      { get; set; }
        public string FunctionName     { get; set; }
        public string ErrorMessage     { get; set; }
    }
}
