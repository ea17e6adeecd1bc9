/*
 * Declares three static parameterless events any code can subscribe to, plus a static BBMainForm
 * instance field and a lock object.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Security.Cryptography.X509Certificates;

namespace synoRix {
    public partial class BBMainForm : Form {
        public static event Action USBDeviceAddedEvent;
        public static event Action USBDeviceRemovedEvent;
        public static event Action ChangeLanguageEvent; 
        private static BBMainForm instance = null;
        private static object syncRoot = new Object();
    }
}
