/*
 * Checks several remote plain-text listings in turn, keeps a copy of each in the backup folder
 * under cur_dir, and when a listing differs from its saved copy, downloads the zip archives it
 * names and unpacks the first entry of each into that folder. The first listing also carries a
 * version number and an installer archive. If that version is newer than the running assembly, the
 * user is asked whether to update; on yes the installer is unpacked, setup.exe is started and the
 * process exits. All six listings share one WebClient and one line list, which is cleared and
 * refilled for each. Every entry name from an archive goes through backup_entry_path before
 * anything is written, and the first exception ends the whole check.
 */
using System;
using System.IO;
using System.Net;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.IO.Ports;
using InTheHand.Net.Bluetooth;
using Microsoft.Win32;
using Microsoft.VisualBasic.PowerPacks;
using AxAcroPDFLib;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.Permissions;
using System.Security.Cryptography.X509Certificates;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns the result of check_latest when all six listings are handled without an
        /// exception; otherwise it clears autoup and returns the exception's message. The listings
        /// run in a fixed order, and only the first can end the process. A network or parsing
        /// failure in any listing skips every listing after it.
        /// </summary>
        public string check_updates()
        {
            try
            {
                string tstr;
                int ctr, ctr2;
                bool update;
                // Holds the lines of whichever listing is being handled; each later listing clears
                // it and parses into it again.
                List<string> av3_list = new List<string>();



                // One client serves every request in the method, and the User-Agent header is
                // added again before each call.
                System.Net.WebClient myWebClient = new System.Net.WebClient();
                myWebClient.Headers.Add("User-Agent: Other");


                // Any download failure throws straight to the outer catch, so none of the later
                // listings are checked on that run.
                byte[] pagedata = myWebClient.DownloadData("http://www.updates-a.example/wp-content/uploads/2012/03/Dashupload.txt");


                // A listing is only processed when its first byte is the character 'h'; any other
                // content skips this listing and goes on to the next one. An empty response throws
                // an index error here, which the outer catch handles.
                if (pagedata[0] == 'h')
                {

                    ctr = 0;
                    ctr2 = 0;

                    av3_list.Add("");
                    while (ctr < pagedata.Count())
                    {

                        // A CR starts a new line and the extra ctr++ skips the byte after it,
                        // taken to be the LF of a CRLF pair. For example, the bytes "ab\r\ncd"
                        // give ["ab", "cd"], and a trailing CRLF leaves an empty last entry.
                        if (pagedata[ctr] == 13)
                        {
                            ctr++;
                            ctr2++;
                            av3_list.Add("");

                        }
                        else if (pagedata[ctr] == 10)
                        {
                            // A lone LF also starts a new line, so listings with Unix line endings
                            // parse the same way as CRLF ones.
                            ctr2++;
                            av3_list.Add("");

                        }
                        else if (pagedata[ctr] != 0)
                        {
                            // Any other byte except NUL is appended as the char with the same
                            // code, so each byte becomes one character; NUL bytes are dropped.
                            av3_list[ctr2] = av3_list[ctr2] + Convert.ToChar(pagedata[ctr]);
                        }
                        ctr++;
                    }

                    // cur_dir is joined to "backup" with no separator, so it must already end with
                    // a path separator.
                    if (System.IO.Directory.Exists(cur_dir + "backup") == false)
                    {
                        System.IO.Directory.CreateDirectory(cur_dir + "backup");
                    }


                    // update stays false only if the saved copy matches the new listing line for
                    // line and has the same number of lines.
                    update = false;
                    try
                    {


                        // The saved copy is the listing as it was last written after a successful
                        // update pass.
                        using (StreamReader sr22 = new StreamReader(cur_dir + "backup\\dashupload.txt"))
                        {
                            ctr = 0;
                            while (!sr22.EndOfStream)
                            {
                                // A line that differs from the entry at the same position marks
                                // the listing as changed, but reading goes on to the end so that
                                // ctr ends up holding the saved line count.
                                if (sr22.ReadLine() != av3_list[ctr])
                                {
                                    update = true;
                                }
                                ctr++;
                            }
                            sr22.Close();
                            sr22.Dispose();
                        }
                        // Catches the case where the new listing has more lines than the saved
                        // copy. For example, 3 saved lines against 4 parsed entries gives ctr = 3,
                        // which is not 4, so update is set.
                        if (ctr != av3_list.Count)
                        {
                            update = true;
                        }




                    }
                    catch (Exception)
                    {
                        // Any exception counts as a change and forces a download. Examples are a
                        // missing saved copy on the first run, or a saved copy with more lines
                        // than the new list, which makes av3_list[ctr] throw.
                        update = true;
                    }



                    // The archives are downloaded again only when this listing changed.
                    if (update == true)
                    {
                        SplashScreen.UdpateStatusText("Downloading latest updates...");
                        // In this listing, entry 0 is the installer archive and entry 1 is the
                        // version, so archive addresses start at index 2 and only even indices are
                        // used. For example, 6 entries download from indices 2 and 4, and indices
                        // 3 and 5 are ignored.
                        ctr = 2;
                        while (ctr < av3_list.Count)
                        {

                            myWebClient.Headers.Add("User-Agent: Other");
                            // Every archive is saved under the same temporary name, so each
                            // download overwrites the one before it.
                            myWebClient.DownloadFile(av3_list[ctr], cur_dir + "backup\\test.zip");


                            // Only the archive's first entry is read, in a single Read call, into
                            // a buffer sized from the stream's Length for that entry.
                            FileStream fs = new FileStream(cur_dir + "backup\\test.zip", FileMode.Open);
                            ZipInputStream s = new ZipInputStream(fs);
                            ZipEntry theEntry = s.GetNextEntry();
                            byte[] data = new byte[s.Length];
                            s.Read(data, 0, (int)s.Length);


                            // Entry names ending in .hex are renamed to the second
                            // underscore-separated piece plus ".HEX". For example,
                            // "abc_1234_v2.hex" becomes "1234.HEX". A .hex name with no underscore
                            // throws here and ends the whole check.
                            if (theEntry.Name.ToLower().EndsWith(".hex"))
                            {
                                tstr = theEntry.Name.Split('_')[1] + ".HEX";
                            }
                            else
                            {
                                tstr = theEntry.Name;
                            }

                            // FileMode.Create replaces any earlier file of the same name. The name
                            // is first resolved by backup_entry_path, which throws if it would
                            // land outside the backup folder.
                            FileStream fw = new FileStream(backup_entry_path(tstr), FileMode.Create);

                            fw.Write(data, 0, (int)s.Length);
                            fw.Close();
                            fw.Dispose();


                            s.Close();
                            s.Dispose();
                            fs.Close();
                            fs.Dispose();
                            // The temporary archive is deleted before the next one is downloaded
                            // to the same path.
                            System.IO.File.Delete(cur_dir + "backup\\test.zip");
                            ctr = ctr + 2;
                        }


                        // The saved copy is rewritten only after every archive in the listing has
                        // been handled. If a download fails, the old copy stays, so the listing
                        // still counts as changed on the next run and is fetched again.
                        StreamWriter sw22 = new StreamWriter(cur_dir + "backup\\dashupload.txt");
                        ctr = 0;
                        while (ctr < av3_list.Count)
                        {
                            sw22.WriteLine(av3_list[ctr]);
                            ctr++;
                        }
                        sw22.Close();
                        sw22.Dispose();


                    }
                    // Assembly version strings have four dot-separated numbers
                    // (major.minor.build.revision), which the comparison below indexes 0 to 3.
                    tstr = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                    if (((Convert.ToInt32(av3_list[1].Split('.')[0]) > Convert.ToInt32(tstr.Split('.')[0])) || ((Convert.ToInt32(av3_list[1].Split('.')[1]) > Convert.ToInt32(tstr.Split('.')[1])) && (Convert.ToInt32(av3_list[1].Split('.')[0]) >= Convert.ToInt32(tstr.Split('.')[0]))) || ((Convert.ToInt32(av3_list[1].Split('.')[2]) > Convert.ToInt32(tstr.Split('.')[2])) && (Convert.ToInt32(av3_list[1].Split('.')[1]) >= Convert.ToInt32(tstr.Split('.')[1])) && (Convert.ToInt32(av3_list[1].Split('.')[0]) >= Convert.ToInt32(tstr.Split('.')[0]))) || ((Convert.ToInt32(av3_list[1].Split('.')[3]) > Convert.ToInt32(tstr.Split('.')[3])) && (Convert.ToInt32(av3_list[1].Split('.')[2]) >= Convert.ToInt32(tstr.Split('.')[2])) && (Convert.ToInt32(av3_list[1].Split('.')[1]) >= Convert.ToInt32(tstr.Split('.')[1])) && (Convert.ToInt32(av3_list[1].Split('.')[0]) >= Convert.ToInt32(tstr.Split('.')[0])))))
                    {
                        // ServiceNotification shows the box on the active desktop without an owner
                        // window, and only Yes continues; No leaves the process running and goes
                        // on to the other listings.
                        if (System.Windows.Forms.MessageBox.Show("New software update available version " + av3_list[1] + ". Would you like to download?", "Current version " + tstr, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification) == DialogResult.Yes)
                        {
                            myWebClient.Headers.Add("User-Agent: Other");
                            // Entry 0 of this listing is the installer archive, saved to the same
                            // temporary path the updates use.
                            myWebClient.DownloadFile(av3_list[0], cur_dir + "backup\\test.zip");

                            FileStream fs = new FileStream(cur_dir + "backup\\test.zip", FileMode.Open);
                            ZipInputStream s = new ZipInputStream(fs);

                            ctr = 0;
                            // Exactly the first two entries are unpacked, under their own names
                            // with no .hex renaming. Each name is still checked by
                            // backup_entry_path, and an archive with fewer than two entries
                            // throws.
                            while (ctr < 2)
                            {
                                ZipEntry theEntry = s.GetNextEntry();
                                byte[] data = new byte[s.Length];
                                s.Read(data, 0, (int)s.Length);
                                FileStream fw = new FileStream(backup_entry_path(theEntry.Name), FileMode.Create);

                                fw.Write(data, 0, (int)s.Length);
                                fw.Close();
                                fw.Dispose();
                                ctr++;

                            }
                            s.Close();
                            s.Dispose();
                            fs.Close();
                            fs.Dispose();

                            System.IO.File.Delete(cur_dir + "backup\\test.zip");
                            try
                            {
                                string subject = "Dashboard Pro update from " + tstr + " to " + av3_list[1];
                                string message = System.Environment.MachineName;

                                // Sends the version change and machine name through send_mail. The
                                // empty catch makes sure a mail failure never stops the install
                                // from starting.
                                send_mail(subject, message);
                            }
                            catch
                            {
                            }

                            System.Windows.Forms.MessageBox.Show("Software will now close. Please follow installation procedure.", "Downloading...", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            // Starts the setup.exe in the backup folder and then ends this process
                            // with exit code 0, so no later listing is checked and nothing is
                            // returned.
                            System.Diagnostics.Process.Start(cur_dir + "backup\\setup.exe");
                            Environment.Exit(0);
                        }
                    }
                    // Clears the first listing so the next one is parsed from an empty list.
                    av3_list.Clear();
                }



                myWebClient.Headers.Add("User-Agent: Other");

                // The second listing is handled the same way as the first, except that it has no
                // version or installer entries. Its saved copy is btupload.txt.
                pagedata = myWebClient.DownloadData("http://www.updates-a.example/wp-content/uploads/2012/03/BTupload.txt");


                // As before, a first byte other than 'h' skips this listing but still goes on to
                // the third.
                if (pagedata[0] == 'h')
                {
                    av3_list.Clear();

                    ctr = 0;

                    ctr2 = 0;

                    av3_list.Add("");
                    while (ctr < pagedata.Count())
                    {

                        // Same line splitting as the first listing: CRLF is treated as one break,
                        // a lone LF is a break, and NUL is dropped.
                        if (pagedata[ctr] == 13)
                        {
                            ctr++;
                            ctr2++;
                            av3_list.Add("");
                        }
                        else if (pagedata[ctr] == 10)
                        {
                            ctr2++;
                            av3_list.Add("");

                        }
                        else if (pagedata[ctr] != 0)
                        {
                            av3_list[ctr2] = av3_list[ctr2] + Convert.ToChar(pagedata[ctr]);
                        }

                        ctr++;
                    }

                    if (System.IO.Directory.Exists(cur_dir + "backup") == false)
                    {
                        System.IO.Directory.CreateDirectory(cur_dir + "backup");
                    }


                    update = false;
                    try
                    {


                        // Compares against btupload.txt. A missing file or a longer saved copy
                        // throws into the catch below and forces a download.
                        using (StreamReader sr22 = new StreamReader(cur_dir + "backup\\btupload.txt"))
                        {
                            ctr = 0;
                            while (!sr22.EndOfStream)
                            {
                                if (sr22.ReadLine() != av3_list[ctr])
                                {
                                    update = true;
                                }
                                ctr++;
                            }
                            sr22.Close();
                            sr22.Dispose();
                        }
                        // Equal content with a different line count still counts as a change.
                        if (ctr != av3_list.Count)
                        {
                            update = true;
                        }


                    }
                    catch (Exception)
                    {
                        update = true;
                    }



                    if (update == true)
                    {
                        SplashScreen.UdpateStatusText("Downloading latest updates...");
                        // Here the archive addresses start at index 0, so every even index is
                        // downloaded. For example, 4 entries fetch indices 0 and 2.
                        ctr = 0;
                        while (ctr < av3_list.Count)
                        {

                            myWebClient.Headers.Add("User-Agent: Other");
                            myWebClient.DownloadFile(av3_list[ctr], cur_dir + "backup\\test.zip");


                            FileStream fs = new FileStream(cur_dir + "backup\\test.zip", FileMode.Open);
                            ZipInputStream s = new ZipInputStream(fs);
                            ZipEntry theEntry = s.GetNextEntry();
                            byte[] data = new byte[s.Length];
                            s.Read(data, 0, (int)s.Length);


                            // Uses the same .hex renaming, and the same single-entry extraction
                            // into the backup folder.
                            if (theEntry.Name.ToLower().EndsWith(".hex"))
                            {
                                tstr = theEntry.Name.Split('_')[1] + ".HEX";
                            }
                            else
                            {
                                tstr = theEntry.Name;
                            }

                            FileStream fw = new FileStream(backup_entry_path(tstr), FileMode.Create);

                            fw.Write(data, 0, (int)s.Length);
                            fw.Close();
                            fw.Dispose();


                            s.Close();
                            s.Dispose();
                            fs.Close();
                            fs.Dispose();
                            System.IO.File.Delete(cur_dir + "backup\\test.zip");
                            ctr = ctr + 2;
                        }


                        // Written only after all of this listing's archives succeed, so a failed
                        // pass is retried on the next run.
                        StreamWriter sw22 = new StreamWriter(cur_dir + "backup\\btupload.txt");
                        ctr = 0;
                        while (ctr < av3_list.Count)
                        {
                            sw22.WriteLine(av3_list[ctr]);
                            ctr++;
                        }
                        sw22.Close();
                        sw22.Dispose();
                    }
                }

                myWebClient.Headers.Add("User-Agent: Other");

                // The third listing follows the same parse, compare, download and save steps as
                // the second, with kc3cupload.txt as its saved copy.
                pagedata = myWebClient.DownloadData("http://www.updates-a.example/wp-content/uploads/2012/03/kc3cupload.txt");

                    if (pagedata[0] == 'h')
                    {
                        av3_list.Clear();

                        ctr = 0;
                        
                        ctr2 = 0;

                        av3_list.Add("");
                        while (ctr < pagedata.Count())
                        {

                            // A CR skips the following byte as its LF, so the line count matches
                            // the file's lines when it uses CRLF endings.
                            if (pagedata[ctr] == 13)
                            {
                                ctr++;
                                ctr2++;
                                av3_list.Add("");

                            }
                            else if (pagedata[ctr] == 10)
                            {
                                ctr2++;
                                av3_list.Add("");

                            }
                            else if (pagedata[ctr] != 0)
                            {
                                av3_list[ctr2] = av3_list[ctr2] + Convert.ToChar(pagedata[ctr]);
                            }
                            ctr++;
                        }

                        if (System.IO.Directory.Exists(cur_dir + "backup") == false)
                        {
                            System.IO.Directory.CreateDirectory(cur_dir + "backup");
                        }


                        update = false;
                        try
                        {


                            // Reading stops at the end of the saved copy, and the count check
                            // below covers a new list that is longer.
                            using (StreamReader sr22 = new StreamReader(cur_dir + "backup\\kc3cupload.txt"))
                            {
                                ctr = 0;
                                while (!sr22.EndOfStream)
                                {
                                    if (sr22.ReadLine() != av3_list[ctr])
                                    {
                                        update = true;
                                    }
                                    ctr++;
                                }
                                sr22.Close();
                                sr22.Dispose();
                            }
                            if (ctr != av3_list.Count)
                            {
                                update = true;
                            }




                        }
                        catch (Exception)
                        {
                            update = true;
                        }



                        if (update == true)
                        {
                            SplashScreen.UdpateStatusText("Downloading latest updates...");
                            ctr = 0;
                            // Archive addresses sit at indices 0, 2, 4 and so on, as in the second
                            // listing.
                            while (ctr < av3_list.Count)
                            {

                                myWebClient.Headers.Add("User-Agent: Other");
                                myWebClient.DownloadFile(av3_list[ctr], cur_dir + "backup\\test.zip");


                                FileStream fs = new FileStream(cur_dir + "backup\\test.zip", FileMode.Open);
                                ZipInputStream s = new ZipInputStream(fs);
                                ZipEntry theEntry = s.GetNextEntry();
                                byte[] data = new byte[s.Length];
                                s.Read(data, 0, (int)s.Length);


                                // An underscore-free .hex entry name throws here, which ends the
                                // check through the outer catch.
                                if (theEntry.Name.ToLower().EndsWith(".hex"))
                                {
                                    tstr = theEntry.Name.Split('_')[1] + ".HEX";
                                }
                                else
                                {
                                    tstr = theEntry.Name;
                                }

                                // Overwrites any file of the same resolved name, including one
                                // written by an earlier listing in this run.
                                FileStream fw = new FileStream(backup_entry_path(tstr), FileMode.Create);

                                fw.Write(data, 0, (int)s.Length);
                                fw.Close();
                                fw.Dispose();


                                s.Close();
                                s.Dispose();
                                fs.Close();
                                fs.Dispose();
                                System.IO.File.Delete(cur_dir + "backup\\test.zip");
                                ctr = ctr + 2;
                            }


                            // Records the listing only once its downloads have succeeded.
                            StreamWriter sw22 = new StreamWriter(cur_dir + "backup\\kc3cupload.txt");
                            ctr = 0;
                            while (ctr < av3_list.Count)
                            {
                                sw22.WriteLine(av3_list[ctr]);
                                ctr++;
                            }
                            sw22.Close();
                            sw22.Dispose();


                        }
                    }
                    myWebClient.Headers.Add("User-Agent: Other");

                // The fourth listing repeats the same steps, with kc3bupload.txt as its saved
                // copy.
                pagedata = myWebClient.DownloadData("http://www.updates-a.example/wp-content/uploads/2012/03/kc3bupload.txt");

                if (pagedata[0] == 'h')
                    {
                        av3_list.Clear();

                        ctr = 0;
                        
                        ctr2 = 0;

                        av3_list.Add("");
                        while (ctr < pagedata.Count())
                        {

                            // The same byte-to-line rules apply, so each listing's parsed list
                            // matches the line list that was saved for it earlier.
                            if (pagedata[ctr] == 13)
                            {
                                ctr++;
                                ctr2++;
                                av3_list.Add("");

                            }
                            else if (pagedata[ctr] == 10)
                            {
                                ctr2++;
                                av3_list.Add("");

                            }
                            else if (pagedata[ctr] != 0)
                            {
                                av3_list[ctr2] = av3_list[ctr2] + Convert.ToChar(pagedata[ctr]);
                            }
                            ctr++;
                        }

                        if (System.IO.Directory.Exists(cur_dir + "backup") == false)
                        {
                            System.IO.Directory.CreateDirectory(cur_dir + "backup");
                        }


                        update = false;
                        try
                        {


                            // Any read error, or a saved copy longer than the new list, lands in
                            // the catch and sets update.
                            using (StreamReader sr22 = new StreamReader(cur_dir + "backup\\kc3bupload.txt"))
                            {
                                ctr = 0;
                                while (!sr22.EndOfStream)
                                {
                                    if (sr22.ReadLine() != av3_list[ctr])
                                    {
                                        update = true;
                                    }
                                    ctr++;
                                }
                                sr22.Close();
                                sr22.Dispose();
                            }
                            if (ctr != av3_list.Count)
                            {
                                update = true;
                            }




                        }
                        catch (Exception)
                        {
                            update = true;
                        }



                        if (update == true)
                        {
                            SplashScreen.UdpateStatusText("Downloading latest updates...");
                            ctr = 0;
                            // Downloads each even-indexed entry from index 0 to the shared
                            // temporary archive path.
                            while (ctr < av3_list.Count)
                            {

                                myWebClient.Headers.Add("User-Agent: Other");
                                myWebClient.DownloadFile(av3_list[ctr], cur_dir + "backup\\test.zip");


                                FileStream fs = new FileStream(cur_dir + "backup\\test.zip", FileMode.Open);
                                ZipInputStream s = new ZipInputStream(fs);
                                ZipEntry theEntry = s.GetNextEntry();
                                byte[] data = new byte[s.Length];
                                s.Read(data, 0, (int)s.Length);


                                if (theEntry.Name.ToLower().EndsWith(".hex"))
                                {
                                    tstr = theEntry.Name.Split('_')[1] + ".HEX";
                                }
                                else
                                {
                                    tstr = theEntry.Name;
                                }

                                // Goes through backup_entry_path, so names such as "..\\x" are
                                // rejected before any file is created.
                                FileStream fw = new FileStream(backup_entry_path(tstr), FileMode.Create);

                                fw.Write(data, 0, (int)s.Length);
                                fw.Close();
                                fw.Dispose();


                                s.Close();
                                s.Dispose();
                                fs.Close();
                                fs.Dispose();
                                System.IO.File.Delete(cur_dir + "backup\\test.zip");
                                ctr = ctr + 2;
                            }


                            // Written after the loop, so a listing is not marked as current until
                            // all of its archives are unpacked.
                            StreamWriter sw22 = new StreamWriter(cur_dir + "backup\\kc3bupload.txt");
                            ctr = 0;
                            while (ctr < av3_list.Count)
                            {
                                sw22.WriteLine(av3_list[ctr]);
                                ctr++;
                            }
                            sw22.Close();
                            sw22.Dispose();
                        }
                    }
                    myWebClient.Headers.Add("User-Agent: Other");

                // The fifth listing comes from a different host but is handled the same way, with
                // PSGupload.txt as its saved copy.
                pagedata = myWebClient.DownloadData("http://www.updates-b.example/wp-content/uploads/2016/07/PSGupload.txt");

                if (pagedata[0] == 'h')
                    {
                        av3_list.Clear();

                        ctr = 0;
                        
                        ctr2 = 0;

                        av3_list.Add("");
                        while (ctr < pagedata.Count())
                        {

                            if (pagedata[ctr] == 13)
                            {
                                ctr++;
                                ctr2++;
                                av3_list.Add("");

                            }
                            else if (pagedata[ctr] == 10)
                            {
                                ctr2++;
                                av3_list.Add("");

                            }
                            else if (pagedata[ctr] != 0)
                            {
                                av3_list[ctr2] = av3_list[ctr2] + Convert.ToChar(pagedata[ctr]);
                            }
                            ctr++;
                        }

                        if (System.IO.Directory.Exists(cur_dir + "backup") == false)
                        {
                            System.IO.Directory.CreateDirectory(cur_dir + "backup");
                        }


                        update = false;
                        try
                        {


                            // The saved copy is matched line by line against the freshly parsed
                            // list.
                            using (StreamReader sr22 = new StreamReader(cur_dir + "backup\\PSGupload.txt"))
                            {
                                ctr = 0;
                                while (!sr22.EndOfStream)
                                {
                                    if (sr22.ReadLine() != av3_list[ctr])
                                    {
                                        update = true;
                                    }
                                    ctr++;
                                }
                                sr22.Close();
                                sr22.Dispose();
                            }
                            if (ctr != av3_list.Count)
                            {
                                update = true;
                            }




                        }
                        catch (Exception)
                        {
                            update = true;
                        }



                        if (update == true)
                        {
                            SplashScreen.UdpateStatusText("Downloading latest updates...");
                            ctr = 0;
                            // Even indices from 0 are archive addresses, and odd indices are
                            // skipped.
                            while (ctr < av3_list.Count)
                            {

                                myWebClient.Headers.Add("User-Agent: Other");
                                myWebClient.DownloadFile(av3_list[ctr], cur_dir + "backup\\test.zip");


                                FileStream fs = new FileStream(cur_dir + "backup\\test.zip", FileMode.Open);
                                ZipInputStream s = new ZipInputStream(fs);
                                ZipEntry theEntry = s.GetNextEntry();
                                byte[] data = new byte[s.Length];
                                s.Read(data, 0, (int)s.Length);


                                if (theEntry.Name.ToLower().EndsWith(".hex"))
                                {
                                    tstr = theEntry.Name.Split('_')[1] + ".HEX";
                                }
                                else
                                {
                                    tstr = theEntry.Name;
                                }

                                FileStream fw = new FileStream(backup_entry_path(tstr), FileMode.Create);

                                fw.Write(data, 0, (int)s.Length);
                                fw.Close();
                                fw.Dispose();


                                s.Close();
                                s.Dispose();
                                fs.Close();
                                fs.Dispose();
                                System.IO.File.Delete(cur_dir + "backup\\test.zip");
                                ctr = ctr + 2;
                            }


                            // Rewrites PSGupload.txt after a full, successful pass over its
                            // archives.
                            StreamWriter sw22 = new StreamWriter(cur_dir + "backup\\PSGupload.txt");
                            ctr = 0;
                            while (ctr < av3_list.Count)
                            {
                                sw22.WriteLine(av3_list[ctr]);
                                ctr++;
                            }
                            sw22.Close();
                            sw22.Dispose();
                        }
                    }
                    myWebClient.Headers.Add("User-Agent: Other");

                // The sixth and last listing, with PSGNewupload.txt as its saved copy.
                pagedata = myWebClient.DownloadData("http://www.updates-b.example/wp-content/uploads/2016/07/PSGNewupload.txt");

                if (pagedata[0] == 'h')
                    {
                        av3_list.Clear();

                        ctr = 0;
                        
                        ctr2 = 0;

                        av3_list.Add("");
                        while (ctr < pagedata.Count())
                        {

                            if (pagedata[ctr] == 13)
                            {
                                ctr++;
                                ctr2++;
                                av3_list.Add("");

                            }
                            else if (pagedata[ctr] == 10)
                            {
                                ctr2++;
                                av3_list.Add("");

                            }
                            else if (pagedata[ctr] != 0)
                            {
                                av3_list[ctr2] = av3_list[ctr2] + Convert.ToChar(pagedata[ctr]);
                            }
                            ctr++;
                        }

                        if (System.IO.Directory.Exists(cur_dir + "backup") == false)
                        {
                            System.IO.Directory.CreateDirectory(cur_dir + "backup");
                        }


                        update = false;
                        try
                        {


                            // A first run with no saved copy throws here and is treated as a
                            // change.
                            using (StreamReader sr22 = new StreamReader(cur_dir + "backup\\PSGNewupload.txt"))
                            {
                                ctr = 0;
                                while (!sr22.EndOfStream)
                                {
                                    if (sr22.ReadLine() != av3_list[ctr])
                                    {
                                        update = true;
                                    }
                                    ctr++;
                                }
                                sr22.Close();
                                sr22.Dispose();
                            }
                            if (ctr != av3_list.Count)
                            {
                                update = true;
                            }




                        }
                        catch (Exception)
                        {
                            update = true;
                        }



                        if (update == true)
                        {
                            SplashScreen.UdpateStatusText("Downloading latest updates...");
                            ctr = 0;
                            // Same loop: download, unpack the first entry, delete the temporary
                            // archive, then step by 2.
                            while (ctr < av3_list.Count)
                            {

                                myWebClient.Headers.Add("User-Agent: Other");
                                myWebClient.DownloadFile(av3_list[ctr], cur_dir + "backup\\test.zip");


                                FileStream fs = new FileStream(cur_dir + "backup\\test.zip", FileMode.Open);
                                ZipInputStream s = new ZipInputStream(fs);
                                ZipEntry theEntry = s.GetNextEntry();
                                byte[] data = new byte[s.Length];
                                s.Read(data, 0, (int)s.Length);


                                // Renames a .hex entry to its second underscore-separated piece
                                // plus ".HEX", so it always lands under a fixed name.
                                if (theEntry.Name.ToLower().EndsWith(".hex"))
                                {
                                    tstr = theEntry.Name.Split('_')[1] + ".HEX";
                                }
                                else
                                {
                                    tstr = theEntry.Name;
                                }

                                FileStream fw = new FileStream(backup_entry_path(tstr), FileMode.Create);

                                fw.Write(data, 0, (int)s.Length);
                                fw.Close();
                                fw.Dispose();


                                s.Close();
                                s.Dispose();
                                fs.Close();
                                fs.Dispose();
                                System.IO.File.Delete(cur_dir + "backup\\test.zip");
                                ctr = ctr + 2;
                            }


                            // Saved last, so an interrupted pass leaves the previous copy in
                            // place.
                            StreamWriter sw22 = new StreamWriter(cur_dir + "backup\\PSGNewupload.txt");
                            ctr = 0;
                            while (ctr < av3_list.Count)
                            {
                                sw22.WriteLine(av3_list[ctr]);
                                ctr++;
                            }
                            sw22.Close();
                            sw22.Dispose();
                        }
                    }

                    // Reached only when every listing has been handled without an exception and no
                    // update was installed.
                    return check_latest();
            }
            catch (Exception ex)
            {
                // Any failure, in any listing, clears autoup and hands back the exception text as
                // the result.
                autoup = false;
                return ex.Message;
            }
        } 

        /// <summary>
        /// Resolves an archive entry name to a full path inside the backup folder, and throws
        /// IOException when the result lies outside the folder or is the folder itself. For
        /// example, "x.HEX" resolves to backup\x.HEX, while "..\\x.exe" resolves one level up and
        /// is rejected.
        /// </summary>
        private string backup_entry_path(string name)
        {
            // GetFullPath keeps the trailing separator, so the prefix test below needs the
            // separator too. That stops a sibling folder such as "backup2" from passing as inside.
            string dir = Path.GetFullPath(cur_dir + "backup\\");
            string full = Path.GetFullPath(dir + name);
            // The comparison ignores case. The length test rejects an empty name, which resolves
            // to the folder itself.
            if (!full.StartsWith(dir, StringComparison.OrdinalIgnoreCase) || full.Length == dir.Length)
            {
                throw new IOException("Invalid file name in update archive: " + name);
            }
            return full;
        }
    }
}
