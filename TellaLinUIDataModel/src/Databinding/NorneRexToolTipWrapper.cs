/*
 * Presents one tooltip mode setting as four boolean properties, one per mode, and passes the
 * visible time and opacity through unchanged. Every property reads or writes the settings object
 * given to the constructor, so changes land there directly.
 */
using TellaLin.Dao.Settings;

namespace TellaLin.UIDataModel.Databinding
{
    public class NorneRexToolTipWrapper
    {
        private readonly INorneRexSettings settings;

        public NorneRexToolTipWrapper(INorneRexSettings settingsParameter)
        {
            settings = settingsParameter;
        }

        public bool DontShow
        {
            get { return settings.ToolTip == TpToolTip.DontShow; }
            // Assigning false is ignored; the mode changes only when some option is set true.
            // Switching from ShowOnClick to DontShow sets DontShow true, and a false later sent to
            // ShowOnClick leaves DontShow in place.
            set
            {
                if (value)
                {
                    settings.ToolTip = TpToolTip.DontShow;
                }
            }
        }

        public bool ShowOnClick
        {
            get { return settings.ToolTip == TpToolTip.ShowOnClick; }
            set
            {
                if (value)
                {
                    settings.ToolTip = TpToolTip.ShowOnClick;
                }
            }
        }

        public bool ShowOnMouseOver
        {
            get { return settings.ToolTip == TpToolTip.ShowOnMouseOver; }
            set
            {
                if (value)
                {
                    settings.ToolTip = TpToolTip.ShowOnMouseOver;
                }
            }
        }

        public bool ShowAlways
        {
            // This property is named ShowAlways but maps to the AlwaysShow value.
            get { return settings.ToolTip == TpToolTip.AlwaysShow; }
            set
            {
                if (value)
                {
                    settings.ToolTip = TpToolTip.AlwaysShow;
                }
            }
        }

        public int ToolTipVisibleInSeconds
        {
            get { return settings.ToolTipVisibleInSeconds; }
            // Passed straight through with no range check.
            set { settings.ToolTipVisibleInSeconds = value; }
        }

        public int OpaquenesInProcent
        {
            get { return settings.OpaquenesInPercent; }
            // Passed straight through with no range check.
            set { settings.OpaquenesInPercent = value; }
        }
    }
}
