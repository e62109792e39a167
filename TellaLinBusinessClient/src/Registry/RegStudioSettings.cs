using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Business.Client.Registry
{
    /// <summary>
    /// Represents the TpStudio settings stored in registry next to settings in RegistryBase
    /// </summary>
    internal class RegStudioSettings : RegistryBase, IRegTpStudioSettings
    {
        #region private fields

        private string passwordForClosing;
        private bool anonymizeUserInformations;

        private Size tpStudioWindowSize;
        private bool tpStudioWindowSizeable;
        private bool tpStudioWindowFullScreen;
        private string tpStudioWindowBackground;

        private Size tpProjectWindowSize;
        private bool tpProjectWindowSizeable;
        private string tpProjectWindowBackground;

        private Font titleFont;
        private Font subTitleFont;
        private Font infoFont;
        private Font textFont;

        private Color titleFontColor;
        private Color subTitleFontColor;
        private Color infoFontColor;
        private Color textFontColor;
        private string titleText;
        private string subTitleText;
        private List<string> enabledUserProfiles;
        private int closingCountdown;

        #endregion

        /// <summary>
        /// Creates new RegStudio settings registry handler.
        /// </summary>
        public RegStudioSettings()
            : base("TpStudio")
        {
            ReadEntries();
        }


        private Font GetFont(string key, string defaultFont, int defaultSize, FontStyle defaultStyle)
        {
            var fontFamiliy = GetString(key + "Familiy", defaultFont);
            var fontSize = GetInteger(key + "Size", defaultSize);
            var fontStyle = GetInteger(key + "Style", (int)defaultStyle);
            return new Font(fontFamiliy, fontSize, (FontStyle)fontStyle);
        }

        private Color GetColor(string key, Color defaultColor)
        {
            var name = GetString(key, defaultColor.Name);
            var color = Color.FromName(name);
            int argb;
            if (!color.IsKnownColor && int.TryParse(name, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
                return Color.FromArgb(argb);
            return color;
        }

        private void SetFont(string key, Font font)
        {
            WriteString(key + "Familiy", font.FontFamily.Name);
            SetInteger(key + "Size", (int)font.SizeInPoints);
            SetInteger(key + "Style", (int)font.Style);
        }


        /// <summary>
        /// Reads all registry entries.
        /// </summary>
        protected void ReadEntries()
        {
            PasswordForClosing = GetString("PasswordForClosing", string.Empty);
            AnonymizeUserInformations = GetBoolean("AnonymizeUserInformations", false);
            TitleText = GetString("TitleText", string.Empty);
            SubTitleText = GetString("SubTitleText", string.Empty);
            EnabledUserProfiles = GetString("EnabledUserProfiles", string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            ClosingCountdown = GetInteger("ClosingCountdown", 60);


            TitleFont = GetFont("TitleFont", "Verdana", 22, FontStyle.Bold);
            SubTitleFont = GetFont("SubTitleFont", "Verdana", 16, FontStyle.Bold);
            InfoFont = GetFont("InfoFont", "Verdana", 10, FontStyle.Bold);
            TextFont = GetFont("TextFont", "Verdana", 12, FontStyle.Regular);

            TitleFontColor = GetColor("TitleFontColor", Color.Black);
            SubTitleFontColor = GetColor("SubTitleFontColor", Color.Black);
            InfoFontColor = GetColor("InfoFontColor", Color.Black);
            TextFontColor = GetColor("TextFontColor", Color.Black);

            int width = GetInteger("TpStudioWindowWidth", 910);
            int height = GetInteger("TpStudioWindowHeight", 640);
            TpStudioWindowSize = new Size(width, height);
            TpStudioWindowSizeable = GetBoolean("TpStudioWindowSizeable", false);
            TpStudioWindowFullScreen = GetBoolean("TpStudioWindowFullScreen", false);
            TpStudioWindowBackground = GetString("TpStudioWindowBackground", "background.jpg");

            width = GetInteger("TpProjectWindowWidth", 670);
            height = GetInteger("TpProjectWindowHeight", 470);
            TpProjectWindowSize = new Size(width, height);
            TpProjectWindowSizeable = GetBoolean("TpProjectWindowSizeable", false);
            TpProjectWindowBackground = GetString("TpProjectWindowBackground", "project.jpg");
        }

        /// <summary>
        /// Writes all registry entries.
        /// </summary>
        public void Save()
        {
            WriteString("PasswordForClosing", PasswordForClosing);
            SetBoolean("AnonymizeUserInformations", AnonymizeUserInformations);
            WriteString("TitleText", TitleText);
            WriteString("SubTitleText", SubTitleText);
            WriteString("EnabledUserProfiles", string.Join("|", EnabledUserProfiles));
            SetInteger("ClosingCountdown", ClosingCountdown);

            SetFont("TitleFont", TitleFont);
            SetFont("SubTitleFont", SubTitleFont);
            SetFont("InfoFont", InfoFont);
            SetFont("TextFont", TextFont);

            WriteString("TitleFontColor", TitleFontColor.Name);
            WriteString("SubTitleFontColor", SubTitleFontColor.Name);
            WriteString("InfoFontColor", InfoFontColor.Name);
            WriteString("TextFontColor", TextFontColor.Name);

            SetInteger("TpStudioWindowWidth", TpStudioWindowSize.Width);
            SetInteger("TpStudioWindowHeight", TpStudioWindowSize.Height);
            SetBoolean("TpStudioWindowSizeable", TpStudioWindowSizeable);
            SetBoolean("TpStudioWindowFullScreen", TpStudioWindowFullScreen);
            WriteString("TpStudioWindowBackground", TpStudioWindowBackground);

            SetInteger("TpProjectWindowWidth", TpProjectWindowSize.Width);
            SetInteger("TpProjectWindowHeight", TpProjectWindowSize.Height);
            SetBoolean("TpProjectWindowSizeable", TpProjectWindowSizeable);
            WriteString("TpProjectWindowBackground", TpProjectWindowBackground);
        }

        #region Properties, inferfacte implementations

        /// <summary>
        /// Gets or sets the password required for closing.
        /// </summary>
        public string PasswordForClosing
        {
            get { return passwordForClosing; }
            set { passwordForClosing = value; }
        }

        /// <summary>
        /// Specify wether to anonymize the User information or not
        /// </summary>
        public bool AnonymizeUserInformations
        {
            get { return anonymizeUserInformations; }
            set { anonymizeUserInformations = value; }
        }

        /// <summary>
        /// Gets or sets the list of enabled user profiles.
        /// </summary>
        public List<string> EnabledUserProfiles
        {
            get { return enabledUserProfiles; }
            set { enabledUserProfiles = value; }
        }


        /// <summary>
        /// Specify how long the close dialog will count down.
        /// </summary>
        public int ClosingCountdown
        {
            get { return closingCountdown; }
            set { closingCountdown = value; }
        }


        /// <summary>
        /// Access to the font setting of the big title.
        /// </summary>
        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; }
        }

        /// <summary>
        /// Gets the font color for the TpStudio title text.
        /// </summary>
        public Color TitleFontColor
        {
            get { return titleFontColor; }
            set { titleFontColor = value; }
        }

        /// <summary>
        /// Access to the font setting of the subtitle.
        /// </summary>
        public Font SubTitleFont
        {
            get { return subTitleFont; }
            set { subTitleFont = value; }
        }

        /// <summary>
        /// Gets the font color for the TpStudio subtitle text.
        /// </summary>
        public Color SubTitleFontColor
        {
            get { return subTitleFontColor; }
            set { subTitleFontColor = value; }
        }

        /// <summary>
        /// Access to the font setting of the info field.
        /// </summary>
        public Font InfoFont
        {
            get { return infoFont; }
            set { infoFont = value; }
        }

        /// <summary>
        /// Gets the font color for the TpStudio info text.
        /// </summary>
        public Color InfoFontColor
        {
            get { return infoFontColor; }
            set { infoFontColor = value; }
        }

        /// <summary>
        /// Access to the font setting of the info text field.
        /// </summary>
        public Font TextFont
        {
            get { return textFont; }
            set { textFont = value; }
        }

        /// <summary>
        /// Gets the font color for the TpStudio text.
        /// </summary>
        public Color TextFontColor
        {
            get { return textFontColor; }
            set { textFontColor = value; }
        }


        /// <summary>
        /// Gets or sets the size of the TpStudio window.
        /// </summary>
        public Size TpStudioWindowSize
        {
            get { return tpStudioWindowSize; }
            set { tpStudioWindowSize = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the TpStudio window is resizeable.
        /// </summary>
        public bool TpStudioWindowSizeable
        {
            get { return tpStudioWindowSizeable; }
            set { tpStudioWindowSizeable = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the TpStudio window run in FullScreen Mode.
        /// </summary>
        public bool TpStudioWindowFullScreen
        {
            get { return tpStudioWindowFullScreen; }
            set { tpStudioWindowFullScreen = value; }
        }

        /// <summary>
        /// Gets or sets the TpStudio window background.
        /// </summary>
        public string TpStudioWindowBackground
        {
            get { return tpStudioWindowBackground; }
            set { tpStudioWindowBackground = value; }
        }

        /// <summary>
        /// Gets or sets the size of the TpProject window.
        /// </summary>
        public Size TpProjectWindowSize
        {
            get { return tpProjectWindowSize; }
            set { tpProjectWindowSize = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the TpProject window is resizeable.
        /// </summary>
        public bool TpProjectWindowSizeable
        {
            get { return tpProjectWindowSizeable; }
            set { tpProjectWindowSizeable = value; }
        }

        /// <summary>
        /// Gets or sets the TpProject window background.
        /// </summary>
        public string TpProjectWindowBackground
        {
            get { return tpProjectWindowBackground; }
            set { tpProjectWindowBackground = value; }
        }

        /// <summary>
        /// Gets or sets the title text of the whole window.
        /// </summary>
        public string TitleText
        {
            get { return titleText; }
            set { titleText = value; }
        }


        /// <summary>
        /// Gets or sets the subtitle text.
        /// </summary>
        public string SubTitleText
        {
            get { return subTitleText; }
            set { subTitleText = value; }
        }

        #endregion
    }
}
