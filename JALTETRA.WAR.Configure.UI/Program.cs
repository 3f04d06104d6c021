using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using JALTETRA.WAR.Controller;
using JALTETRA.WAR.Helper;

namespace JALTETRA.WAR.Configure.UI
{
    static class Program
    {
        /// <summary>
        /// Shows the scripts of the Scripts folder beside the program and the schedules of
        /// config/WAR.cfg under the install path (the working folder when none is registered).
        /// </summary>
        [STAThread]
        static void Main()
        {
            frmConfigure form = new frmConfigure();
            form.SMFPath = new PELNETOHelper().Get_LTA_SMF_Path();
            PELNETOPowerShellScriptController scripts = new PELNETOPowerShellScriptController(form, new ArrayList());
            scripts.GetPowerShellFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts"));
            new PELNETOConfigureController(form, new ArrayList());
            Application.Run(form);
        }
    }
}
