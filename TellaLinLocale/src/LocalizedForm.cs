using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TellaLin.Locale
{
    /// <summary>
    /// Class that handles providing our localization service to a form.
    /// </summary>
    public class LocalizedForm : Form
    {
        private readonly Localization localize;

        /// <summary>
        /// Property that gets the localization source reader.
        /// </summary>
        protected PrilaVia.Windows.ReadLocalization Reader
        {
            get
            {
                return localize.Reader;
            }
        }

        /// <summary>
        /// Creates an instance of the LocalizedForm class.
        /// </summary>
        public LocalizedForm(string localizationSourceParameter)
        {
            localize = new Localization(this, localizationSourceParameter);
            InitializeComponent();
         }

        /// <summary>
        /// Creates an instance of the LocalizedForm class.
        /// </summary>
        public LocalizedForm()
        {
            localize = new Localization(this);
            InitializeComponent();
        }

        /// <summary>
        /// Registers components to localization object.
        /// </summary>
        /// <param name="e">Event arguments passed.</param>
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                localize.Register();
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Gets or sets the LocalizationSource of the form.
        /// </summary>
        /// <returns></returns>
        [Browsable(true)]
        [Category("Localization")]
        public virtual string LocalizationSource
        {
            get
            { 
                return localize.LocalizationSource; 
            }

            set 
            { 
                localize.LocalizationSource = value; 
            }
        }

        /// <summary>
        /// Accomplishes disposal of the managed resources of localize.
        /// </summary>
        /// <param name="disposing">Specifies whether disposing is true.</param>
        protected override void Dispose(bool disposing)
        {
            if (!DesignMode)
            {
                localize.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Property that returns true if this code is running in design mode.
        /// </summary>
        public new bool DesignMode
        {
            get
            {
                // Check to see if the executable's name is Devenv.
                String exeName = System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath);

                // Return a logical OR of the normal design mode, and the results of ProcessName test.
                return base.DesignMode || exeName.Equals("devenv");
            }
        }

        #region Designer Initialization
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "LocalizedForm";
            this.Text = "LocalizedForm";
            this.ResumeLayout(false);
        }
        #endregion Designer Initialization
    }
}
