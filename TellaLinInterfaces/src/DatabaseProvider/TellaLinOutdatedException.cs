using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.DatabaseProvider
{
    /// <summary>
    /// Exception that is thrown, if the database version is newer than the software version.
    /// </summary>
    [Serializable]
    public class TellaLinOutdatedException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "Your database need a newer version of TellaLin. "+
                                       "Please install the lastest version of TellaLin.";


        private readonly double expectedVersion;
        private readonly double physicalVersion;


        /// <summary>
        /// Creates an TellaLinOutdatedException
        /// </summary>
        public TellaLinOutdatedException() :
            base(typeof(TellaLinOutdatedException), MESSAGE)
        { }


        /// <summary>
        /// Creates an TellaLinOutdatedException
        /// </summary>
        /// <param name="_expectedVersion">The version of timpunch that is expected</param>
        /// <param name="_physicalVersion">The database version</param>
        public TellaLinOutdatedException(double _expectedVersion, double _physicalVersion) :
            base(typeof(TellaLinOutdatedException), MESSAGE)
        {
            this.expectedVersion = _expectedVersion;
            this.physicalVersion = _physicalVersion;
        }


        /// <summary>
        /// Creates a TellaLinOutdatedException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public TellaLinOutdatedException(SerializationInfo info, StreamingContext context) :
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
