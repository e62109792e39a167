/*
 * Carries a user's recording settings as a data contract; GetLoggingContext builds it from the
 * stored settings, and SaveLoggingSettings applies it onto them before saving.
 */
using System.Runtime.Serialization;

namespace TellaLin.Core.Services.TimeEntryLoggingService.Dto
{
    /// <summary>The user's recording settings (his NorneRex settings).</summary>
    [DataContract]
    public class LoggingSettingsDto
    {
        [DataMember]
        public bool InstantLogging { get; set; }

        [DataMember]
        public bool SimplifiedBreakTimeLogging { get; set; }

        [DataMember]
        public int RemaindUserAfterMinutes { get; set; }

        [DataMember]
        public int TimeRecordingPrecision { get; set; }

        /// <summary>hours</summary>
        [DataMember]
        public double MaxTimeOfInactivity { get; set; }
    }
}
