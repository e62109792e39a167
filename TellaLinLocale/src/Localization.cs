using System.Windows.Forms;
using System;
using PrilaVia.Windows;

namespace TellaLin.Locale
{
    /// <summary>
    /// Class that handles include our localization services for forms.
    /// </summary>
	internal class Localization : IDisposable
	{
		private string localizationSource = null;
        private ReadLocalization reader;
        private readonly ContainerControl control;

        /// <summary>
        /// Creates an instance of the Localization class.
        /// </summary>
        /// <param name="controlParameter">Control that uses this localization.</param>
        public Localization(ContainerControl controlParameter)
        {
            control = controlParameter;
            InitReader();
        }

        /// <summary>
        /// Creates an instance of the Localization class.
        /// </summary>
        /// <param name="controlParameter">Control that uses this localization.</param>
        /// <param name="localizationSourceParameter">Source of
        /// localization strings for controls on containerControl.</param>
        public Localization(ContainerControl controlParameter, string localizationSourceParameter)
        {
            control = controlParameter;
            localizationSource = localizationSourceParameter;
            InitReader();
        }

        /// <summary>
        /// Initializes the reader used by this object.
        /// </summary>
        private void InitReader()
        {
            string exeName = System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            if (!exeName.Equals("devenv"))
            {
                if (localizationSource == null)
                {
                    localizationSource = exeName;
                }

                reader = PrilaVia.Windows.Localization.Singleton.GetReader(localizationSource);
            }
        }

        /// <summary>
        /// Allow for clean disposal of contained reader object.
        /// Also deregister this form from it's primary controls.
        /// </summary>
        public void Dispose()
        {
            if (reader != null)
            {
                reader.DeRegister(control);
                reader = null;
            }
        }

        /// <summary>
        /// Registers this control with the program level localization object.
        /// </summary>
        public void Register()
        {
            if (reader != null)
            {
                reader.Register(control);
            }
        }

        /// <summary>
        /// Gets or sets the ReadLocalization Reader.
        /// </summary>
        public ReadLocalization Reader
        {
            get { return reader; }
            set { reader = value; }
        }

        /// <summary>
        /// Gets or sets the localization source for this class.
        /// </summary>
        public string LocalizationSource
        {
            get { return localizationSource; }
            set
            {
                localizationSource = value;
                InitReader();
            }
        }
	}
}
