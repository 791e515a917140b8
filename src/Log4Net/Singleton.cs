/*
 * Wraps a single log4net logger in one shared instance and offers helpers for each level that skip
 * the call when that level is disabled. The first GetObject call fixes which type the logger is
 * named for and loads log4net.config from the application base directory. Later calls return that
 * same instance and ignore their argument. The three-argument overloads join project, method and
 * message labels into one string before writing it.
 */
using System;
using System.IO;
using log4net;
using log4net.Config;

namespace MobileAdminComponentTest.Log4Net
{
    public class Singleton
    {
        private readonly ILog _logger;
        /// <summary>
        /// Shared by every caller of GetObject, and stays null until the first call creates it.
        /// </summary>
        protected static Singleton instance = null;
        private const string PROJECT_NAME = " - ProjectName: ";
        private const string METHOD_NAME = " - MethodName: ";
        private const string ERROR_MESSAGE = " - ErrorMessage: ";
        private const string MESSAGE = " - Message: ";
        private const string CONFIG_FILE_NAME = "log4net.config";

        private Singleton(Type _clsObj)
        {
            _logger = log4net.LogManager.GetLogger(_clsObj);
            // ConfigureAndWatch reapplies the settings whenever the config file changes, so levels
            // can be altered without a restart.
            XmlConfigurator.ConfigureAndWatch(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CONFIG_FILE_NAME)));
        }

        public static Singleton GetObject(Type _clsObj)
        {
            // Only the first call's type is used, so every later caller logs under that first
            // type's logger name.
            if (instance == null)
            {
                instance = new Singleton(_clsObj);
            }
            return instance;
        }

        public void Fatal(string errorMessage)
        {
            if (_logger.IsFatalEnabled)
                _logger.Fatal(errorMessage);
        }

        public void Fatal(string projectName, string methodName, string errorMessage)
        {
            if (_logger.IsFatalEnabled)
                _logger.Fatal(PROJECT_NAME + projectName + METHOD_NAME + methodName + ERROR_MESSAGE + errorMessage);
        }

        public void Error(string errorMessage)
        {
            if (_logger.IsErrorEnabled)
                _logger.Error(errorMessage);
        }

        public void Error(string projectName, string methodName, string errorMessage)
        {
            if (_logger.IsErrorEnabled)
                _logger.Error(PROJECT_NAME + projectName + METHOD_NAME + methodName + ERROR_MESSAGE + errorMessage);
        }

        public void Warn(string message)
        {
            if (_logger.IsWarnEnabled)
                _logger.Warn(message);
        }

        public void Warn(string projectName, string methodName, string message)
        {
            if (_logger.IsWarnEnabled)
                _logger.Warn(PROJECT_NAME + projectName + METHOD_NAME + methodName + MESSAGE + message);
        }

        public void Info(string message)
        {
            if (_logger.IsInfoEnabled)
                _logger.Info(message);
        }

        public void Info(string projectName, string methodName, string message)
        {
            if (_logger.IsInfoEnabled)
                _logger.Info(PROJECT_NAME + projectName + METHOD_NAME + methodName + MESSAGE + message);
        }

        public void Debug(string message)
        {
            if (_logger.IsDebugEnabled)
                _logger.Debug(message);
        }

        public void Debug(string projectName, string methodName, string message)
        {
            if (_logger.IsDebugEnabled)
                _logger.Debug(PROJECT_NAME + projectName + METHOD_NAME + methodName + MESSAGE + message);
        }
    }
}
