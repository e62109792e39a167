using System;
using TellaLin.Dao.Users;

namespace TellaLin.Interfaces
{
    /// <summary>
    /// Service that is used to log informations stored in the log database
    /// </summary>
    public interface ITechLogService
    {
        /// <summary>
        /// Logs an exception
        /// </summary>
        /// <param name="callingClass">The class that raised the exception</param>
        /// <param name="exception">The exception object that is going to be logged</param>
        void LogException(Type callingClass, Exception exception);


        /// <summary>
        /// Logs the result of a method call
        /// </summary>
        /// <param name="callingClass">The class that invoked the method</param>
        /// <param name="method">The name of the method</param>
        /// <param name="result">The result of the method invocation. 
        /// If there isn't a result, pass an empty array instead of null.</param>
        void LogMethodResult(Type callingClass, string method, params object[] result);


        /// <summary>
        /// Logs a method invokation
        /// </summary>
        /// <param name="callingClass">The class that invoked the method</param>
        /// <param name="method">The name of the method</param>
        /// <param name="parameter">The parameters of the method invocation. 
        /// If there isn't a parameter, pass an empty array instead of null.</param>
        void LogMethodInvocation(Type callingClass, string method, params object[] parameter);


        /// <summary>
        /// Logs a method invokation
        /// </summary>
        /// <param name="callingClass">The class that invoked the method</param>
        /// <param name="method">The name of the method</param>
        void LogMethodInvocation(Type callingClass, string method);


        /// <summary>
        /// Logs that a programm take an undefined state
        /// </summary>
        /// <param name="callingClass">The class that invoked the method</param>
        /// <param name="method">The method in which the state occurs</param>
        /// <param name="state">The state(s)</param>
        void LogUndefinedState(Type callingClass, string method, params object[] state);

        /// <summary>
        /// Logs a warning
        /// </summary>
        /// <param name="callingClass">The class that invoked the method</param>
        /// <param name="value">Warning messages that should be logged</param>
        void LogWarning(Type callingClass, params object[] value);

        /// <summary>
        /// Fügt dem Logfenster ein Element vom Typ Field hinzu. Fields werden normalerweise 
        /// verwendet, um interne variablenwerte oder Systemvariablen auszugeben.
        /// </summary>
        /// <param name="callingClass">The class that invoked the method</param>
        /// <param name="field">Name des Felds</param>
        /// <param name="value">Wert des Felds</param>
        void LogFieldContent(Type callingClass, string field, object value);

        /// <summary>
        /// Logs an information entry
        /// </summary>
        /// <param name="type">The type that wants to log an information</param>
        /// <param name="name">The name(s) that shall be logged</param>
        void LogInformation(Type type, params string[] name);

        /// <summary>
        /// Logs an error
        /// </summary>
        /// <param name="callingClass">The class that invoked the method</param>
        /// <param name="value">Error texts to be logged</param>
        void LogError(Type callingClass, params object[] value);
    }
}
