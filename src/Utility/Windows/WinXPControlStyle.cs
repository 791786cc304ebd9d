using System;
using System.Windows.Forms;
using System.IO;

namespace Velrinia.Utility.Windows
{
    public class WinXPControlStyle
    {
        protected static void applySystemFlatStyle(Control control)
        {
            // Matches only types whose direct base is ButtonBase, such as Button or CheckBox; a
            // class derived from Button is skipped.
            if (control.GetType().BaseType == typeof(ButtonBase))
            {
                ((ButtonBase)control).FlatStyle = FlatStyle.System;
            }
            else if (control.GetType() == typeof(GroupBox))
            {
                ((GroupBox)control).FlatStyle = FlatStyle.System;
            }
        }

        protected static void RecursivelyFormatForWinXP(Control control)
        {
            applySystemFlatStyle(control);
            for (int i = 0; i < control.Controls.Count; i++)
            {
                RecursivelyFormatForWinXP(control.Controls[i]);
            }
        }

        //Loop through the controls on a form, and set their FlatStyle to System, if
        // we're running on XP with an application manifest
        public static void apply(Control.ControlCollection controls)
        {
            // Controls change only when a .manifest file sits beside the executable and Windows
            // is XP (5.1) or later; otherwise every control keeps its style.
            if (controls != null
                && Environment.OSVersion.Version >= new Version(5, 1)
                && File.Exists(System.Windows.Forms.Application.ExecutablePath + ".manifest"))
            {
                for (int i = 0; i < controls.Count; i++)
                {
                    RecursivelyFormatForWinXP(controls[i]);
                }
            }
        }
    }
}
