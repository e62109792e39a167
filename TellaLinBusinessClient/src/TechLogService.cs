using System;
using System.Diagnostics;
using TellaLin.ClientInterfaces;

namespace TellaLin.Business.Client
{
    /// <summary>
    /// Writes all information to a logger combining log4net
    /// </summary>
    public class TechLogService : ITechLogService
    {
        /// <summary>
        /// Gets the logging instance of the class. Rewrite if your class need seperate logging instruments.
        /// </summary>
        private log4net.ILog Log
        {
            [DebuggerStepThrough]
            get
            {
                return log;
            }
        }

        readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(TechLogService));

        #region Log methods

        /// <summary>
        /// Writes exception in Fatal logger.
        /// </summary>
        public void LogException(Type callingClass, Exception exception)
        {
            if (exception is System.Security.SecurityException)
            {
                if (Log.IsWarnEnabled)
                {
                    Log.Warn(callingClass.Name + "\t: Security ", exception);
                }
            }
            else if (exception is Interfaces.Core.TellaLinException)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.Error(callingClass.Name, exception);
                }
            }
            else
            {
                if (Log.IsFatalEnabled)
                {
                    Log.Fatal(callingClass.Name, exception);
                }
            }
        }

        /// <summary>
        /// Writes the result of a calling class method in Debug logger.
        /// </summary>
        public void LogMethodResult(Type callingClass, string method, params object[] result)
        {
            if (!Log.IsDebugEnabled)
                return;
            Log.Debug(callingClass.Name + "\t: result of method " + method + " = (" + ParamsToString(result) + ")");
        }



        /// <summary>
        /// Builds a message to log from given params.
        /// </summary>
        private static string ParamsToString(object[] parameter)
        {
            var ret = string.Empty;
            for (var i = 0; i < parameter.Length; i += 1)
            {
                ret += (parameter[i] != null ? parameter[i].ToString() : "null") + " ";
            }
            return ret;
        }


        /// <summary>
        /// Writes the invocation of a calling class method in Debug logger.
        /// </summary>
        public void LogMethodInvocation(Type callingClass, string method, params object[] parameter)
        {
            if (!Log.IsDebugEnabled)
                return;
            if (parameter != null)
            {
                Log.Debug(callingClass.Name + "\t: invoke method " + method + " (" + ParamsToString(parameter) + ")");
            }
            else
            {
                Log.Debug(callingClass.Name + "\t: invoke method " + method);
            }
        }
        /// <summary>
        /// Logs the method invocation.
        /// </summary>
        /// <param name="callingClass">The calling class.</param>
        /// <param name="method">The method.</param>
        public void LogMethodInvocation(Type callingClass, string method)
        {
            this.LogMethodInvocation(callingClass, method, null);

        }

        /// <summary>
        /// Writes undefined states in error logger.
        /// </summary>
        public void LogUndefinedState(Type callingClass, string method, params object[] state)
        {
            if (Log.IsErrorEnabled && state != null)
            {
                Log.Error(callingClass.Name + "\t: Undefined state in method " + method + " = " + ParamsToString(state));
            }
            else if (Log.IsErrorEnabled)
            {
                Log.Error(callingClass.Name + "\t: Undefined state in method " + method);

            }

            throw new ArgumentOutOfRangeException(method, (state != null ? state.ToString() : "-"));
        }


        /// <summary>
        /// Writes warning in warn logger.
        /// </summary>
        public void LogWarning(Type callingClass, params object[] value)
        {
            if (!Log.IsWarnEnabled)
                return;
            if (value != null)
            {
                Log.Warn(callingClass.Name + "\t: Warning, " + ParamsToString(value));
            }
        }


        /// <summary>
        /// Writes errors in error logger.
        /// </summary>
        public void LogError(Type callingClass, params object[] value)
        {
            if (!Log.IsErrorEnabled)
                return;
            if (value != null)
            {
                Log.Error(callingClass.Name + "\t: Error, " + ParamsToString(value));
            }
        }


        /// <summary>
        /// Writes Field content in Debug logger.
        /// </summary>
        public void LogFieldContent(Type callingClass, string field, object value)
        {
            if (!Log.IsWarnEnabled)
                return;
            if (value != null)
            {
                Log.Debug(callingClass.Name + "\t: Field, " + field + " = " + value);
            }
            else
            {
                Log.Debug(callingClass.Name + "\t: Field, " + field + " = null");
            }
        }

        /// <summary>
        /// Writes paramters in Infotmation logger.
        /// </summary>
        public void LogInformation(Type callingClass, params string[] parameters)
        {
            if (!Log.IsInfoEnabled)
                return;
            var info = callingClass.Name + "\t" + string.Join(" ", parameters);
            Log.Info(info);
        }

        #endregion
    }
}
