using System;
using System.Collections;
using System.IO;

namespace ST
{
    static class Program
    {
        /// <summary>
        /// -I file: the ApplicationInformation file (a bare name is looked up beside the tool).
        /// -E path: the application path. -D removes the registration instead of writing it.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Hashtable options = Utility.AnalysisArgs(args);
            ArrayList infoFile = (ArrayList)options["-I"];
            if (infoFile == null || infoFile.Count == 0)
            {
                return;
            }
            string file = (string)infoFile[0];
            if (Path.GetFileName(file).Equals(file))
            {
                file = Utility.GetCurrentPath(file);
            }

            using (RegisteredApplications applications = new RegisteredApplications())
            {
                applications.ReadInfo(file);
                ArrayList applicationPath = (ArrayList)options["-E"];
                if (applications.m_Info != null && applicationPath != null && applicationPath.Count > 0)
                {
                    applications.m_Info.ApplicationPath = (string)applicationPath[0];
                }
                if (options["-D"] != null)
                {
                    applications.Delete();
                }
                else
                {
                    applications.Register();
                }
            }
        }
    }
}
