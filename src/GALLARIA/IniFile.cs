namespace GALLARIA {
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.IO;

    /// <summary>
    /// Create a New INI file to store or load data
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Serializable]
    internal class IniFile {
        public static String APP_DIRECTORY = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ObreLio\\PKTUSB");
        public static String FileDIR = Path.GetFileNameWithoutExtension(assemblyName);
        /// <summary>
        /// Default file when no local file is chosen: ApplicationData\ObreLio\PKTUSB\&lt;entry
        /// assembly name without extension&gt;\PKTUSB.ini. This is built at type load from
        /// APP_DIRECTORY and FileDIR, so later changes to those fields do not alter it.
        /// </summary>
        private static String stdFile = Path.Combine(Path.Combine(APP_DIRECTORY, FileDIR), "PKTUSB.ini");
        private static bool isLocalFile = false;

        // Locate local run directory
        private static string assemblyName {
            get {
                // GetEntryAssembly is null when the code is hosted from unmanaged code, for
                // example through COM; the fixed fallback name then becomes the folder name.
                if(Assembly.GetEntryAssembly() != null)
                    return Assembly.GetEntryAssembly().Location;
                else
                    return "PKTUSBDummy";
            }
        }

        /// <summary>
        /// Windows API for reading and writing INI files.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString", CharSet = CharSet.Unicode)]
        private static extern long WritePrivateProfileString(string Section,
            string Key, string Value, string FilePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string Section,
            string Key, string Default, System.Text.StringBuilder RetVal, int Size, string FilePath);

        /// <summary>
        /// Zeigt an der Anwendung ausgeführt wird, wo die passende INI Datei dazu liegt.
        /// Falls eine INI Datei im Ordner der ausgeführten Anwendung liegt, so wird diese automatisch gewählt.
        /// Alterantiv wird an die Userdaten gesendet um den Ordner "ObreLio\\PKTUSB\\" darin zu suchen oder zu erstellen.
        /// </summary>
        internal static void checkForLocalFile() {
            String currentDirectory = System.IO.Directory.GetCurrentDirectory();
            // Only the working folder is searched, not the folder of the executable. Once a file
            // is found there, every default path and CheckFile use that file.
            if(System.IO.Directory.GetFiles(currentDirectory, "PKTUSB.ini").Length != 0) {
                // Set path to local files
                APP_DIRECTORY = currentDirectory;
                stdFile = Path.Combine(APP_DIRECTORY, "PKTUSB.ini");
                // From now on CheckFile no longer creates folders or files and only checks that
                // the existing file can be opened for writing.
                isLocalFile = true;
            }
        }

        /// <summary>
        /// Read Key-Value From INI File 
        /// </summary>
        /// <param name="Section"> Section name </param>
        /// <param name="Key"> Key Name </param>
        /// <param name="Default"> Default value </param>
        /// <param name="mIniFile"> INI file value </param>
        /// <returns></returns>
        internal static String Read(String Section, String Key,String Default, String mIniFile = "") {
            if(mIniFile.Equals("")) 
                mIniFile = stdFile;

            // 28000 chars must equal the Size argument below; a value longer than that comes back
            // cut off.
            System.Text.StringBuilder retVal = new System.Text.StringBuilder(28000);
            GetPrivateProfileString(Section, Key, Default, retVal, 28000, new FileInfo(mIniFile).FullName);
            // The builder holds only what GetPrivateProfileString copied in; any embedded NUL
            // characters are stripped before returning.
            return retVal.ToString().Replace("\0", "");
        }

        /// <summary>
        /// Write Data to the INI File 
        /// </summary>
        /// <param name="Section"> Section name </param>
        /// <param name="Key"> Key name </param>
        /// <param name="Value"> Value </param>
        /// <param name="mIniFile"> INI file value </param>
        /// <returns> Status </returns>
        internal static int Write(String Section, String Key,String Value, String mIniFile = "") {
            if(mIniFile.Equals("")) 
                mIniFile = stdFile;

            // check if local ini is allowed and permitted
            if(!CheckFile(mIniFile))
                return ErrorStatus.InvalidValue;    

            // Write to INI
            if(WritePrivateProfileString(Section, Key, Value, new FileInfo(mIniFile).FullName) == 0)
                return ErrorStatus.WriteFailed;
            return ErrorStatus.Succeeded;
        }

        /// <summary>
        /// Delete Key from INI file
        /// </summary>
        /// <param name="Section"> Section name </param>
        /// <param name="Key"> Key name </param>
        /// <param name="mIniFile"> INI file value </param>
        internal static void DeleteKey(String Section, String Key, String mIniFile = "") {
            if(mIniFile.Equals("")) 
                mIniFile = stdFile;

            // A null value passed to WritePrivateProfileString removes the key instead of writing
            // it.
            Write(Section, Key, null, mIniFile);
        }

        /// <summary>
        /// Delete Section from INI file 
        /// </summary>
        /// <param name="Section"> Section name </param>
        /// <param name="mIniFile"> INI file value </param>
        internal static void DeleteSection(String Section, String mIniFile = "") {
            if(mIniFile.Equals("")) 
                mIniFile = stdFile;

            // A null key passed to WritePrivateProfileString removes the whole section.
            Write(Section, null, null, mIniFile);
        }

        /// <summary>
        /// Determines whether the specifed Key is Exist 
        /// </summary>
        /// <param name="Section"> Section name </param>
        /// <param name="Key"> Key Name </param>
        /// <param name="mIniFile"> INI file value </param>
        /// <returns></returns>
        internal static bool KeyExists(String Section, String Key, String mIniFile = "") {
            if(mIniFile.Equals("")) 
                mIniFile = stdFile;

            // An existing key with an empty value counts as missing, since only the returned
            // length is checked.
            return Read(Section, Key, "", mIniFile).Length > 0;
        }
        
        /// <summary>
        /// Checks if the file exists
        /// </summary>
        /// <param name="mIniFile"> INI filename</param>
        /// <returns> true if exists, false if not</returns>
        internal static bool CheckFile(String mIniFile = "") {
            if(mIniFile.Equals(""))
                mIniFile = stdFile;
            try {
                // The per-application folder is built from the current APP_DIRECTORY, which is the
                // working folder after checkForLocalFile has found a local file.
                String DIR = Path.Combine(APP_DIRECTORY, FileDIR);

                // Create File if not local
                if(!isLocalFile) {

                    // Prüfe auf Existenz / Zugriff
                    if(!Directory.Exists(DIR))
                        Directory.CreateDirectory(DIR);
                    if(!File.Exists(new FileInfo(mIniFile).FullName)) {
                        // The first line is written without a section header; the INI API ignores
                        // it until the first [Section].
                        using(StreamWriter tw = new StreamWriter(new FileInfo(mIniFile).FullName, true)) {
                            tw.WriteLine("Auto created ObreLio " + mIniFile + " file");
                            tw.Close();
                        }
                    }

                    // Everything should have worked
                    return true;
                } else {
                    // Checke if file exists
                    if(File.Exists(new FileInfo(mIniFile).FullName)){
                        try {
                            // Opening in append mode and closing at once tests write access
                            // without changing the file.
                            using(StreamWriter tw = new StreamWriter(new FileInfo(mIniFile).FullName, true)) {
                                tw.Close();
                            }
                            return true;
                        } catch(UnauthorizedAccessException) {
                            return false;
                        }
                    } else {
                        // Local INI file expected but not found
                        return false;
                    }
                }
            } catch {
                return false;
            }
        }
    }
}
