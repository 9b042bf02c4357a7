/*
 * Parses command-line arguments into a Hashtable keyed by upper-cased switch, and builds file
 * paths in the executable's folder.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ST
{
    class Utility
    {
        /// <summary>
        /// Trace: {"-e", "C:\a.exe", "x.xml"} gives "-E" → ["C:\a.exe"] and "etcArgs" → ["x.xml"],
        /// because "-E" allows one value.
        /// </summary>
        public static Hashtable AnalysisArgs(string[] args)
        {
            Hashtable acceptArgs = new Hashtable();
            acceptArgs.Add("-I", 1);    // Indicate that the subsequent arguments are stored in Value.
            acceptArgs.Add("-E", 1);    // The application path that CheckData asks for.

            Hashtable resultArgs = new Hashtable();
            ArrayList etcArgs = new ArrayList();

            for (int i = 0; i < args.Length; i++)
            {
                if (args[i].StartsWith("-"))
                {
                    string key = args[i].ToUpper();
                    ArrayList arg = new ArrayList();

                    if(acceptArgs[key] != null)
                    {
                        // The accepted count caps the values per switch; lastIndex is the last
                        // argument index a value may take.
                        int lastIndex = (int)acceptArgs[key] + i;
                        int valueIndex = i + 1;
                        if (valueIndex <= lastIndex)
                        {
                            // Collecting stops at the next argument that starts with "-" or at the
                            // end; i advances too, so consumed values are not reread as free
                            // arguments.
                            while (valueIndex < args.Length && !args[valueIndex].StartsWith("-") && valueIndex != args.Length)
                            {
                                arg.Add(args[valueIndex]);
                                i++;
                                valueIndex++;
                                if (valueIndex > lastIndex)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // Unknown switches get an empty list. A repeated switch keeps its last values.
                    resultArgs[key] = arg;
                }
                else
                {
                    etcArgs.Add(args[i]);
                }
            }
            // Switch keys always start with "-", so this Add cannot collide with them.
            resultArgs.Add("etcArgs", etcArgs);

            return resultArgs;
        }

        public static string GetCurrentPath(string fileName)
        {
            // StartupPath is the executable's folder without a trailing backslash, so one is added
            // before the name.
            return Application.StartupPath + "\\" + fileName;
        }
    }
}
