using System.Collections.Generic;
using System.ComponentModel;

namespace CtrlState
{
    /// <summary>
    /// Gives the controls of a form or user control a key within a section, under which their state is
    /// kept. Initialize names the owner; Refresh brings the keyed controls up to date (nothing is kept in
    /// this build beyond the keys, so it changes nothing).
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
        }
    }
}
