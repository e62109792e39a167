using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.DatabaseProvider
{
    /// <summary>
    /// Exception that is thrown, if the database version is older than the software version.
    /// </summary>
    [Serializable]
    public class OldDatabaseVersionException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "An old database version has been found. " +
                                       "Please update your database using the Update Assistant of TellaLin.";


        private readonly double expectedVersion;
        private readonly double physicalVersion;


        /// <summary>
        /// Creates an OldDatabaseVersionException
        /// </summary>
        public OldDatabaseVersionException() :
            base(typeof(OldDatabaseVersionException), MESSAGE)
        { }

        /// <summary>
        /// Creates an OldDatabaseVersionException
        /// </summary>
        public OldDatabaseVersionException(double _expectedVersion, double _physicalVersion) : 
            base(typeof(OldDatabaseVersionException), MESSAGE)
        {
            this.expectedVersion = _expectedVersion;
            this.physicalVersion = _physicalVersion;
        }

        /// <summary>
        /// Creates an OldDatabaseVersionException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public OldDatabaseVersionException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            this.expectedVersion = info.GetDouble("expectedVersion");
            this.physicalVersion = info.GetDouble("physicalVersion");
        }

        /// <summary>
        /// Fills the serialization Inforamtion object with neccessary data to do a serialization later on.
        /// </summary>
        /// <param name="info">Serialize object</param>
        /// <param name="context">Context of the serialization</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("expectedVersion", this.expectedVersion);
            info.AddValue("physicalVersion", this.physicalVersion);
        }

        /// <summary>
        /// Returns that version that is expected
        /// </summary>
        public double ExpectedVersion { get { return this.expectedVersion; } }

        /// <summary>
        /// Returns the version that is found in the database
        /// </summary>
        public double PhysicalVersion { get { return this.physicalVersion; } }
    }
}
