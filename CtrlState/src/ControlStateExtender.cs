using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace CtrlState
{
    /// <summary>
    /// Gives the controls of a form or user control a key within a section, under which their state is
    /// kept. Initialize names the owner; Refresh sets each keyed control's Enabled from the owner's state
    /// method (bool Method(object callingCtrl)) that CtrlState.ini, beside the programs, names under
    /// [Section] for its key (key=Method); keys not named there stay as they are.
    /// </summary>
    public class ControlStateExtender : Component
    {
        private readonly Dictionary<object, string> keys = new Dictionary<object, string>();
        private object owner;

        /// <summary>The section the keys belong to.</summary>
        public string Section { get; set; }

        public void SetControlKey(object control, string key)
        {
            keys[control] = key;
        }

        public void Initialize(object ownerParameter)
        {
            owner = ownerParameter;
        }

        public void Refresh()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CtrlState.ini");
            if (owner == null || !File.Exists(file))
                return;

            string section = null;
            foreach (string line in File.ReadAllLines(file))
            {
                string entry = line.Trim();
                if (entry.StartsWith("["))
                    section = entry.Trim('[', ']');
                else if (section == Section && entry.Contains("=") && !entry.StartsWith(";"))
                    Refresh(entry.Substring(0, entry.IndexOf('=')).Trim(), entry.Substring(entry.IndexOf('=') + 1).Trim());
            }
        }

        private void Refresh(string key, string stateMethod)
        {
            foreach (KeyValuePair<object, string> pair in keys)
            {
                if (pair.Value != key)
                    continue;

                bool enabled = (bool)owner.GetType().GetMethod(stateMethod, new[] { typeof(object) }).Invoke(owner, new[] { pair.Key });
                if (pair.Key is ToolStripItem)
                    ((ToolStripItem)pair.Key).Enabled = enabled;
                else if (pair.Key is Control)
                    ((Control)pair.Key).Enabled = enabled;
            }
        }
    }
}
