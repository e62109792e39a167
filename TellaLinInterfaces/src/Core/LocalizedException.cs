using System;
using System.Runtime.Serialization;
using PrilaVia.Windows;

namespace TellaLin.Interfaces.Core
{
    /// <summary>
    /// An exception that contains a localized error message
    /// </summary>
    [Serializable]
    public class LocalizedException : TellaLinException
    {
        /// <summary>
        /// The reader that provdies localized exception messages
        /// </summary>
        protected static ReadLocalization Reader
        {
            get { return Localization.Singleton.GetReader("TpClientComponents"); }
        }

        /// <summary>
        /// An empty class object to identify the localized string within the localization repository
        /// </summary>
        protected static LocalizedException Template
        {
            get { return LocalizedException.template; }
        }

        private static readonly LocalizedException template = new LocalizedException();

		/// <summary>
		/// Creates a blank LocalizedException
		/// </summary>
        public LocalizedException()
		{
		}

		/// <summary>
		/// Creates a new LocalizedException of a certain type with a message
		/// </summary>
		/// <param name="exceptionType">The exception type whose name is used to retrieve a localized text</param>
		/// <param name="defaultMessage">A default message to display if there is none localized yet</param>
		/// <param name="replacementParameters"></param>
		public LocalizedException(Type exceptionType, string defaultMessage, params string[] replacementParameters) :
            base(replacementParameters != null && replacementParameters.Length > 0 ?
                    string.Format(LocalizedException.Reader.GetRegisteredString(LocalizedException.Template, exceptionType.Name, defaultMessage),
                                  replacementParameters) :
                    LocalizedException.Reader.GetRegisteredString(LocalizedException.Template, exceptionType.Name, defaultMessage))
        { }

        /// <summary>
        /// Creates a LocalizedException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public LocalizedException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
