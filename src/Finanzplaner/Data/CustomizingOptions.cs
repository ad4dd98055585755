/*
 * Loads and saves the UI customizing options (header and footer text, display switches, style and
 * colour strings, tool list, logo and background image) as an XML file with root "Optionen".
 * ReadCustomizing copies each value it can read into an existing Options object and leaves every
 * other value unchanged. The logo and background images travel inside the XML as Base64 text next
 * to their bare file names. On reading, each image is written as a new, uniquely named file under
 * AppDataDir, and the Options paths are then pointed at those files. WriteCustomizing reverses
 * this, reading each image through a temporary copy.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace Finanzplaner.Data
{
    public static class CustomizingOptions
    {
        /// <summary>
        /// Fills o from the file at filename, overwriting only the values actually found in it. The
        /// tool list is always replaced, and the image paths change only when an image is restored.
        /// </summary>
        public static void ReadCustomizing(string filename, Options o)
        {
            // Returns without touching o when XMlWriterReader.HasAccessToWrite reports false for
            // the file.
            if (!XMlWriterReader.HasAccessToWrite(filename, false)) return;

            // The whole file is read into a string first, and the XML reader parses that string.
            MyXmlReader xml = new MyXmlReader(MyXmlReader.file_to_string(filename));
            XMlWriterReader w = new XMlWriterReader();
            tool t = new tool();
            // The list starts empty so ReadProperties has a target to fill from the "/Optionen"
            // node; if it finds no tools, o.Tools ends up as an empty list rather than null.
            t.Tools = new List<Tool>();
            w.ReadProperties(xml, t, "/Optionen", true);

            o.Tools = new FpList<Tool>(t.Tools);

            // From here on, every get_value name is resolved relative to "/Optionen/", so
            // "Kopfzeile" means "/Optionen/Kopfzeile".
            xml.base_path = "/Optionen/";
            // Each value is read in its own try block. A missing element or a failed conversion is
            // swallowed and only skips that one value, so the rest still load and o keeps its
            // previous setting for the skipped one.
            try
            {
                o.Kopfzeile = xml.get_value("Kopfzeile");
            }
            catch
            {
            }

            try
            {
                o.Fusszeile = xml.get_value("Fusszeile");
            }
            catch
            {
            }

            try
            {
                // Any exception from toBoolean is caught like a missing element, so the previous
                // value stays.
                o.LogoAnzeigen = xml.get_value("LogoAnzeigen").toBoolean();
            }
            catch
            {
            }

            try
            {
                o.LogoRahmen = xml.get_value("LogoRahmen").toBoolean();
            }
            catch
            {
            }

            try
            {
                o.HintergrundbildAnzeigen = xml.get_value("HintergrundbildAnzeigen").toBoolean();
            }
            catch
            {
            }

            try
            {
                o.MenuImage = xml.get_value("MenuImage").toBoolean();
            }
            catch
            {
            }

            try
            {
                o.SelectedStyle = xml.get_value("SelectedStyle");
            }
            catch
            {
            }

            try
            {
                o.UiBorderColor = xml.get_value("UiBorderColor");
            }
            catch
            {
            }

            try
            {
                o.UiBackgroundColor = xml.get_value("UiBackgroundColor");
            }
            catch
            {
            }

            try
            {
                o.UiForegroundColor = xml.get_value("UiForegroundColor");
            }
            catch
            {
            }

            try
            {
                o.UiHoverColor = xml.get_value("UiHoverColor");
            }
            catch
            {
            }

            try
            {
                o.UiFocusColor = xml.get_value("UiFocusColor");
            }
            catch
            {
            }

            try
            {
                o.WindowBackgroundColor = xml.get_value("WindowBackgroundColor");
            }
            catch
            {
            }

            try
            {
                o.BackgroundColor = xml.get_value("BackgroundColor");
            }
            catch
            {
            }

            try
            {
                o.ForegroundColor = xml.get_value("ForegroundColor");
            }
            catch
            {
            }

            try
            {
                o.BorderColor = xml.get_value("BorderColor");
            }
            catch
            {
            }

            try
            {
                o.MenuColor = xml.get_value("MenuColor");
            }
            catch
            {
            }

            try
            {
                o.MenuColor2 = xml.get_value("MenuColor2");
            }
            catch
            {
            }

            try
            {
                o.LogoBackgroundColor = xml.get_value("LogoBackgroundColor");
            }
            catch
            {
            }

            try
            {
                o.LogoBorderColor = xml.get_value("LogoBorderColor");
            }
            catch
            {
            }

            try
            {
                o.MainBackgroundColor = xml.get_value("MainBackgroundColor");
            }
            catch
            {
            }

            try
            {
                o.JubiläumLogo = xml.get_value("JubiläumLogo").toBoolean();
            }
            catch
            {
            }

            try
            {
                o.FacebookButton = xml.get_value("FacebookButton").toBoolean();
            }
            catch
            {
            }

            try
            {
                o.Fipo24Logo = xml.get_value("Fipo24Logo").toBoolean();
            }
            catch
            {
            }



            // null here means the element could not be read, while an empty string means the file
            // says there is no image; only a non-empty name triggers a restore below.
            string LogoPath = null;
            string BGPath = null;
            try
            {
                LogoPath = xml.get_value("LogoPath");
            }
            catch
            {
            }

            try
            {
                BGPath = xml.get_value("BGPath");
            }
            catch
            {
            }

            string logo = null;
            string background = null;
            try
            {
                logo = xml.get_value("Logo");
            }
            catch
            {
            }

            try
            {
                background = xml.get_value("BackgroundImage");
            }
            catch
            {
            }
            // The Base64 content comes from the separate "Logo" element, not from LogoPath. If
            // that element was unreadable, logo stays null, FromBase64String throws, and the
            // failure surfaces through the wrapping exception below.
            if (LogoPath != null)
            {
                if (LogoPath != "")
                {
                    try
                    {
                        string newLogoPath;
                        int count = 0;

                        // Inserts a counter before every dot of the name, or after a name without
                        // a dot, until the name is unused.
                        // For example, "logo.png" tries "logo0.png", then "logo1.png", and so on.
                        // An existing file is therefore never overwritten.
                        do
                        {
                            string logoName = Path.GetFileName(LogoPath);
                            newLogoPath = new XmlFiles(false).AppDataDir + "\\" + (logoName.Contains(".") ? logoName.Replace(".", count.ToString() + ".") : logoName + count.ToString());
                            count++;
                        } while (File.Exists(newLogoPath));

                        // The loop guarantees the name did not exist, so OpenOrCreate effectively
                        // creates a new file here.
                        using (FileStream fs = File.Open(newLogoPath, FileMode.OpenOrCreate, FileAccess.Write))
                        {
                            byte[] bits = Convert.FromBase64String(logo);
                            BinaryWriter writer = new BinaryWriter(fs);
                            writer.Write(bits);
                        }
                        // o.LogoPath is updated only after the bytes were written, so a failed
                        // restore leaves the old path in place.
                        o.LogoPath = newLogoPath;
                    }
                    catch (Exception ex)
                    {
                        // Every failure in this block, including bad Base64 or an I/O error, ends
                        // the method. The original exception is appended as text to the message
                        // and is not kept as InnerException.
                        throw new Exception("Fehler beim schreiben des Logos. " + ex.ToString());
                    }
                }
            }
            if (BGPath != null)
            {
                if (BGPath != "")
                {
                    try
                    {
                        string newBGPath;
                        int count = 0;

                        // Same unique-name search as for the logo: "bg.jpg" tries "bg0.jpg", then
                        // "bg1.jpg", and so on, until File.Exists is false.
                        bool exists;
                        do
                        {
                            string bgName = Path.GetFileName(BGPath);
                            newBGPath = new XmlFiles(false).AppDataDir + "\\" + (bgName.Contains(".") ? bgName.Replace(".", count.ToString() + ".") : bgName + count.ToString());
                            count++;
                            exists = File.Exists(newBGPath);
                        } while (exists);

                        using (FileStream fs = File.Open(newBGPath, FileMode.OpenOrCreate, FileAccess.Write))
                        {
                            byte[] bits = Convert.FromBase64String(background);
                            BinaryWriter writer = new BinaryWriter(fs);
                            writer.Write(bits);
                            // Unlike the logo, the path is assigned inside the using block, but
                            // still only after Write has succeeded.
                            o.BGPath = newBGPath;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Fehler beim schreiben des Hintergrundbildes. " + ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Builds the XML in memory and overwrites filename with it at the end; an exception from
        /// the image blocks stops the method before anything is saved.
        /// </summary>
        public static void WriteCustomizing(string filename, Options o)
        {
            // The root "Optionen" matches the "/Optionen" base path ReadCustomizing reads from.
            MyXmlWriter xml = new MyXmlWriter("Optionen");
            xml.SetBasePath("/");
            XMlWriterReader w = new XMlWriterReader();
            tool t = new tool();
            t.Tools = o.Tools;
            // The tool list is serialized first, through the same XMlWriterReader helper the
            // reader uses.
            w.WriteProperties(xml, t);
            // Each element is added in its own try block, so a failing value is left out of the
            // file instead of aborting the save; the reader then keeps its current value for it.
            try
            {
                xml.add_element("Kopfzeile", o.Kopfzeile);
            }
            catch
            {
            }

            try
            {
                xml.add_element("Fusszeile", o.Fusszeile);
            }
            catch
            {
            }

            try
            {
                xml.add_element("LogoAnzeigen", o.LogoAnzeigen);
            }
            catch
            {
            }

            try
            {
                xml.add_element("LogoRahmen", o.LogoRahmen);
            }
            catch
            {
            }

            try
            {
                xml.add_element("HintergrundbildAnzeigen", o.HintergrundbildAnzeigen);
            }
            catch
            {
            }

            try
            {
                xml.add_element("MenuImage", o.MenuImage);
            }
            catch
            {
            }

            try
            {
                xml.add_element("SelectedStyle", o.SelectedStyle);
            }
            catch
            {
            }

            try
            {
                xml.add_element("UiBorderColor", o.UiBorderColor);
            }
            catch
            {
            }

            try
            {
                xml.add_element("UiBackgroundColor", o.UiBackgroundColor);
            }
            catch
            {
            }

            try
            {
                xml.add_element("UiForegroundColor", o.UiForegroundColor);
            }
            catch
            {
            }

            try
            {
                xml.add_element("UiHoverColor", o.UiHoverColor);
            }
            catch
            {
            }

            try
            {
                xml.add_element("UiFocusColor", o.UiFocusColor);
            }
            catch
            {
            }

            try
            {
                xml.add_element("WindowBackgroundColor", o.WindowBackgroundColor);
            }
            catch
            {
            }

            try
            {
                xml.add_element("BackgroundColor", o.BackgroundColor);
            }
            catch
            {
            }

            try
            {
                xml.add_element("ForegroundColor", o.ForegroundColor);
            }
            catch
            {
            }

            try
            {
                xml.add_element("BorderColor", o.BorderColor);
            }
            catch
            {
            }

            try
            {
                xml.add_element("MenuColor", o.MenuColor);
            }
            catch
            {
            }

            try
            {
                xml.add_element("MenuColor2", o.MenuColor2);
            }
            catch
            {
            }

            try
            {
                xml.add_element("LogoBackgroundColor", o.LogoBackgroundColor);
            }
            catch
            {
            }

            try
            {
                xml.add_element("LogoBorderColor", o.LogoBorderColor);
            }
            catch
            {
            }

            try
            {
                xml.add_element("MainBackgroundColor", o.MainBackgroundColor);
            }
            catch
            {
            }

            try
            {
                xml.add_element("JubiläumLogo", o.JubiläumLogo);
            }
            catch
            {
            }

            try
            {
                xml.add_element("FacebookButton", o.FacebookButton);
            }
            catch
            {
            }

            try
            {
                xml.add_element("Fipo24Logo", o.Fipo24Logo);
            }
            catch
            {
            }

            // Only the last path segment is stored, because ReadCustomizing rebuilds the full path
            // under AppDataDir. A null path or a missing file becomes "", which the reader treats
            // as "no image".
            string[] pathParts = (File.Exists(o.LogoPath) ? o.LogoPath : "").Split('\\');
            try
            {
                // Split on '\\' leaves the file name as the last part; for "" it is the single
                // empty part, which becomes an empty LogoPath element.
                xml.add_element("LogoPath", pathParts[pathParts.Length - 1]);
            }
            catch
            {
            }
            pathParts = (File.Exists(o.BGPath) ? o.BGPath : "").Split('\\');
            try
            {
                xml.add_element("BGPath", pathParts[pathParts.Length - 1]);
            }
            catch
            {
            }
            // The Base64 payload is written only when the file still exists, matching the name
            // written above.
            if (o.LogoPath != null)
            {
                if (File.Exists(o.LogoPath))
                {
                    try
                    {
                        // The image is read from a uniquely named temporary copy, so the original
                        // file is opened only by File.Copy.
                        string temp = get_temp_file_name();
                        if (File.Exists(temp))
                            File.Delete(temp);
                        File.Copy(o.LogoPath, temp);
                        using (FileStream fs = File.Open(temp, FileMode.Open, FileAccess.Read))
                        {
                            BinaryReader reader = new BinaryReader(fs);
                            // The whole file is read in one call and stored as a single Base64
                            // string.
                            string logo = Convert.ToBase64String(reader.ReadBytes((int)fs.Length));
                            try
                            {
                                xml.add_element("Logo", logo);
                            }
                            catch
                            {

                            }
                        }
                        // The copy is deleted after the using block has closed the stream.
                        File.Delete(temp);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Fehler beim einlesen des Logos. " + ex.ToString());
                    }
                }
            }
            if (o.BGPath != null)
            {
                if (File.Exists(o.BGPath))
                {
                    try
                    {
                        string temp = get_temp_file_name();
                        if (File.Exists(temp))
                            File.Delete(temp);

                        File.Copy(o.BGPath, temp);
                        using (FileStream fs = File.Open(temp, FileMode.Open, FileAccess.Read))
                        {
                            BinaryReader reader = new BinaryReader(fs);
                            // Same steps as for the logo: whole-file read, Base64, stored under
                            // "BackgroundImage".
                            string background = Convert.ToBase64String(reader.ReadBytes((int)fs.Length));
                            try
                            {
                                xml.add_element("BackgroundImage", background);
                            }
                            catch
                            {

                            }
                        }
                        File.Delete(temp);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Fehler beim einlesen des Hintergrundbildes. " + ex.ToString());
                    }
                }
            }
            // The document is finalized with write(), and the resulting xml_string text is then
            // saved to filename.
            xml.write();
            MyXmlReader.string_to_file(xml.xml_string, filename);
        }


        /// <summary>
        /// Returns a path in the folder from the "temp" environment variable, named with a new
        /// GUID, so concurrent calls get different names. If the variable is unset, the null prefix
        /// concatenates as empty and the result starts with a backslash.
        /// </summary>
        private static string get_temp_file_name()
        {
            string path = Environment.GetEnvironmentVariable("temp");
            return path + @"\finanzplaner_temp_file_" + Guid.NewGuid().ToString() + ".bin";
        }
    }
}
