namespace GALLARIA {
    using System;
    using System.IO;
    using System.Collections.Generic;

    /// <summary>
    /// INI Klasse zum Lesen und Schreiben von INI-Dateien
    /// </summary>
    internal class INI {
        /// <summary>
        /// iKey-Struktur: Name=Value
        /// </summary>
        public class iKey {
            public String Name;
            public String Value;
        }

        /// <summary>
        /// iSection-Struktur: [Section]
        /// </summary>
        public class iSection {
            public String Name;
            public List<iKey> Keys;
        }

        // Variablen
        private String mFile;
        private List<iSection> Sections = new List<iSection>();

        public INI(String file) {
            try {
                // Pfad und Datei anlegen
                String path = Path.GetDirectoryName(file);
                // GetDirectoryName returns an empty string for a bare file name: the file is then
                // in the working folder. Any exception leaves mFile null, and every method then
                // returns without doing anything.
                if(!String.IsNullOrEmpty(path) && !Directory.Exists(path))
                    Directory.CreateDirectory(path);
                if(!File.Exists(file))
                    File.Create(file).Dispose();

                // lesen
                if(File.Exists(file))
                    mFile = file;
                else
                    mFile = null;
            }
            catch {
                mFile = null;
            }
        }

        /// <summary>
        /// Liest alle Sektionen in Liste ein und liefert diese zurück.
        /// </summary>
        /// <returns>Liste Sektionen</returns>
        public List<iSection> GetAllSections() {
            refresh();
            // The list that is returned is replaced by the next refresh, so callers hold a
            // snapshot of the file.
            return Sections;
        }

        /// <summary>
        /// Liefert die Section mit allen Keys
        /// </summary>
        /// <param name="Section"></param>
        /// <returns>iSection</returns>
        public iSection ReadSection(String Section) {
            if(mFile == null)
                return null;

            refresh();

            // Key suchen
            foreach(iSection s in Sections) {
                // Matching is exact and case-sensitive. When a section name appears twice, each
                // occurrence is its own entry, and the first one wins.
                if(s.Name.Equals(Section))
                    return s;
            }
            return null;
        }

        /// <summary>
        /// Sucht Section und Liefert Keys zurück
        /// </summary>
        /// <param name="Section"></param>
        /// <returns>Liste Keys</returns>
        public List<iKey> GetAllKeys(string Section) {
            if(mFile == null)
                return null;

            refresh();

            // Key suchen
            foreach(iSection s in Sections) {
                if(s.Name.Equals(Section))
                    return s.Keys;
            }
            return null;
        }

        /// <summary>
        /// Liefert das Objekt des Keys (Key; Value)
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns>iKey</returns>
        public iKey ReadKey(String Section, String Key) {
            if(mFile == null)
                return null;

            refresh();

            // Key suchen
            foreach(iSection s in Sections) {
                if(s.Name.Equals(Section)) {
                    foreach(iKey k in s.Keys) {
                        // The returned iKey belongs to the parsed snapshot; changing it does not
                        // write back to the file.
                        if(k.Name.Equals(Key))
                            return k;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Liefert den Wert des Keys oder Default wenn er nicht existiert
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Default"></param>
        /// <returns></returns>
        public String ReadValue(String Section, String Key, String Default) {
            if(mFile == null)
                return Default;

            refresh();

            // Key suchen
            foreach(iSection s in Sections) {
                if(s.Name.Equals(Section)) {
                    foreach(iKey k in s.Keys) {
                        if(k.Name.Equals(Key))
                            return k.Value;
                    }
                }
            }
            return Default;
        }

        /// <summary>
        /// Schreibt 1 Wert in die INI-File
        /// </summary>
        public void Write(String Section, String Key, String Value) {
            if(mFile == null)
                return;

            // Wert Schreiben
            List<String> lines = new List<String>();

            StreamReader sr = new StreamReader(mFile);
            // Any I/O failure is swallowed, so the write simply does nothing. The finally block
            // closes the reader a second time, which has no effect once it is already closed.
            try {
                String line;

                int iLine = -1;
                int iSecLine = -1;
                int iKeyLine = -1;
                bool inSec = false;

                while((line = sr.ReadLine()) != null) {
                    // Steht vor der ersten Zeile ein Byte-Order-Mark, wird es entfernt.
                    // Wird dieses nicht entfernt, kann es sein, dass die erste [Section] nie gelesen / erkannt wird
                    if(iLine == -1 && line.StartsWith("\uFEFF", StringComparison.Ordinal))
                        line = line.Substring(1);

                    lines.Add(line);
                    iLine++;

                    // Section suchen
                    if(!line.StartsWith(";")) {
                        if(line.StartsWith("[") && line.EndsWith("]") && line.Length > 2) {
                            // Once the wanted section has been found, any later header sets inSec.
                            // After that no more key lines are examined, so only keys between the
                            // header and the next section can match.
                            if(iSecLine >= 0)
                                inSec = true; // Es ist schon ein Segment in Funktion gewesen, die gesuchte muss aber dennoch gespeichert werden.
                            else {
                                // Only the first header that exactly matches the name is used;
                                // comparison is case-sensitive.
                                if(line.Substring(1, line.Length - 2).Equals(Section)) {
                                    iSecLine = iLine;
                                }
                            }
                        } else if(!inSec) {
                            // Section suchen
                            if(iSecLine >= 0 && line.Contains("=")
                                && !line.StartsWith("=") && !line.EndsWith("=")) {
                                // Only the first '=' ends the key, so a value may hold '='.
                                String[] s = line.Split(new Char[] { '=' }, 2);
                                if(s.Length == 2) {
                                    if(s[0].Equals(Key)) {
                                        // If the key occurs several times in the section, the last
                                        // occurrence is the one replaced.
                                        iKeyLine = iLine;
                                    }
                                }
                            }
                        }
                    }
                }
                sr.Close();

                // With no matching section, the section header and key are appended at the end of
                // the file.
                if(iSecLine < 0) {
                    lines.Add("[" + Section + "]");
                    lines.Add(Key + "=" + Value);
                } else if(iKeyLine < 0) {
                    // A new key goes directly under the header, ahead of any existing keys.
                    lines.Insert(iSecLine + 1, Key + "=" + Value);
                } else {
                    lines.RemoveAt(iKeyLine);
                    lines.Insert(iKeyLine, Key + "=" + Value);
                }

                // The whole file is rewritten from the collected lines. If the process stops
                // midway, the file is left truncated.
                using(StreamWriter sw = new StreamWriter(mFile, false)) {
                    foreach(String l in lines) {
                        sw.WriteLine(l);
                    }
                }
            } catch { // Manche Laufzeitumgebungen crashen bei diesem Befehl.
            } finally {
                sr.Close();
            }
        }
        
        /// <summary>
        /// Löscht einen Key in der INI-Datei
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        public void DeleteKey(String Section, String Key) {
            if(mFile == null)
                return;

            // key löschen
            List<String> lines = new List<String>();

            StreamReader sr = new StreamReader(mFile);
            try {
                String line;

                int iLine = -1;
                int iSecLine = -1;
                int iKeyLine = -1;
                bool inSec = false;

                // Unlike Write, no first character is stripped here, so a first header behind a
                // BOM is not recognised.
                while((line = sr.ReadLine()) != null) {
                    lines.Add(line);
                    iLine++;

                    // Section suchen
                    if(!line.StartsWith(";")) {
                        if(line.StartsWith("[") && line.EndsWith("]") && line.Length > 2) {
                            if(iSecLine >= 0)
                                inSec = true; // Es ist schon ein Segment in Funktion gewesen, die gesuchte muss aber dennoch gespeichert werden.
                            else {
                                if(line.Substring(1, line.Length - 2).Equals(Section)) {
                                    iSecLine = iLine;
                                }
                            }
                        } else if(!inSec) {
                            // Section suchen
                            if(iSecLine >= 0 && line.Contains("=")
                                && !line.StartsWith("=") && !line.EndsWith("=")) {
                                String[] s = line.Split(new Char[] { '=' }, 2);
                                if(s.Length == 2) {
                                    if(s[0].Equals(Key)) {
                                        iKeyLine = iLine;
                                    }
                                }
                            }
                        }
                    }
                }
                sr.Close();

                // The file is only rewritten when both the section and the key were found;
                // otherwise it stays untouched.
                if(iSecLine >= 0 && iKeyLine >= 0) {
                    lines.RemoveAt(iKeyLine);
                    using(StreamWriter sw = new StreamWriter(mFile, false)) {
                        foreach(String l in lines) {
                            sw.WriteLine(l);
                        }
                    }
                }
            } catch { // Manche Laufzeitumgebungen crashen bei diesem Befehl.
            } finally {
                sr.Close();
            }
        }

        /// <summary>
        /// Löscht eine Section in der INI-Datei
        /// </summary>
        /// <param name="Section"></param>
        public void DeleteSection(String Section) {
            if(mFile == null)
                return;

            // Section löschen
            List<String> lines = new List<String>();
            List<int> iKeyLines = new List<int>();

            StreamReader sr = new StreamReader(mFile);
            try {
                String line;

                int iLine = -1;
                int iSecLine = -1;
                bool inSec = false;
                // Set when the section holds any comment line. The header is then kept, so those
                // comments stay under a section.
                bool isCommented = false;

                // Comment lines are not skipped when looking for headers. A ";[Name]" line
                // therefore never matches, but it does end the wanted section.
                while((line = sr.ReadLine()) != null) {
                    lines.Add(line);
                    iLine++;

                    // Section suchen
                    if(line.StartsWith("[") && line.EndsWith("]") && line.Length > 2) {
                        if(iSecLine >= 0)
                            inSec = true; // Es ist schon ein Segment in Funktion gewesen, die gesuchte muss aber dennoch gespeichert werden.
                        else {
                            if(line.Substring(1, line.Length - 2).Equals(Section)) {
                                iSecLine = iLine;
                            }
                        }
                    } else if(!inSec) {
                        // Section suchen
                        if(iSecLine >= 0) {
                            // Erkennen ob keine Keys existieren
                            if(line.StartsWith(";")) // Fix: falls noch keine Daten in der Section sind, jedoch Kommentare.
                                isCommented = true;
                            else if(line.Contains("=") && !line.StartsWith("=") && !line.EndsWith("="))
                                iKeyLines.Add(iLine);
                        }
                    }
                }
                sr.Close();

                int count = 0;
                if(iSecLine >= 0) {
                    // Section und Alle Keys entfernen, falls vorhanden:
                    if(!isCommented) {
                        lines.RemoveAt(iSecLine);
                        count++;
                    }

                    if(iKeyLines.Count > 0) {
                        foreach(int i in iKeyLines) {
                            // iKeyLines is in ascending order, and every earlier removal shifts
                            // later indices down by one, so count corrects that. Example: header
                            // at 2, keys at 3 and 4 are removed at 2, 2 and 2.
                            lines.RemoveAt(i - count);
                            count++;
                        }
                    }

                    using(StreamWriter sw = new StreamWriter(mFile, false)) {
                        foreach(String l in lines) {
                            sw.WriteLine(l);
                        }
                    }

                }
            } catch { // Manche Laufzeitumgebungen crashen bei diesem Befehl.
            } finally {
                sr.Close();
            }
        }

        /// <summary>
        /// Erneuert Liste der aktuellen Key-Werte aus der Datei
        /// </summary>
        private void refresh() {
            if(mFile == null)
                return;

            // Datei lesen
            List<String> lines = new List<String>();
            StreamReader sr = new StreamReader(mFile);
            try {
                String line;
                while((line = sr.ReadLine()) != null) {
                    // Comment lines are dropped before parsing, so they never start, end or belong
                    // to a section.
                    if(!line.StartsWith(";"))
                        lines.Add(line);
                }
                sr.Close();

                // The list is replaced before parsing, so if reading fails partway it may be left
                // empty or hold only part of the file.
                Sections = new List<iSection>();
                // Keys that appear before the first header go into a section with an empty Name,
                // which no header gives. It is kept when it has keys.
                iSection add = new iSection();
                add.Name = "";
                add.Keys = new List<iKey>();
                foreach(String s in lines) {
                    if(s.StartsWith("[") && s.EndsWith("]") && s.Length > 2) {
                        // vorher eingelesene Section noch speicher
                        if(add.Keys != null && add.Keys.Count > 0)
                            Sections.Add(add);

                        add = new iSection();

                        // Create new Section
                        add.Name = s.Substring(1, s.Length - 2);
                        add.Keys = new List<iKey>();
                    } else if(s.Contains("=")
                        && !s.StartsWith("=") && !s.EndsWith("=")) {
                        String[] read = s.Split(new Char[] { '=' }, 2);
                        // The key ends at the first '='; lines whose key or value is empty are
                        // dropped.
                        if(read.Length == 2) {
                            iKey k = new iKey();
                            k.Name = read[0];
                            k.Value = read[1];
                            add.Keys.Add(k);
                        }
                    }
                }
                if(add.Keys != null && add.Keys.Count > 0)
                    Sections.Add(add);
            } catch { // Manche Laufzeitumgebungen crashen bei diesem Befehl.
            } finally {
                sr.Close();
            }
        }
    }
}
