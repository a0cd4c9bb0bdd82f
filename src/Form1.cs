/*
 * Lets the user pick a Steam library folder, derives the game's content folder and the workshop
 * content folder from it, and swaps the game's Underpass map file for a chosen workshop .udk file
 * or restores it from a copy kept in the working folder. The three paths persist in settings.txt,
 * one per line: game folder, workshop folder, then library folder. WriteSettings saves them after
 * a folder is picked, and ReadSettings reloads them at load and before each swap. GetAllMaps fills
 * the drop-down and WorkshopMaps in step, so a selected index addresses a file path. Status
 * messages go to a label that a shared timer clears about two seconds later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace MapSwitcher
{
    public partial class Form1 : Form
    {
        // paths
        private string RLPath;
        private string WorkshopPath;
        /// <summary>
        /// The folder the user picked. It is only shown in RLPathBox; the other two paths are
        /// derived from it.
        /// </summary>
        private string SteamDirPath;

        // RL text
        private string RLPathText = "Path to SteamLibrary folder";
        
        // gettins files
        private string Underpass = "Labs_Underpass_P.upk";
        /// <summary>
        /// Index-aligned with MapDropDown's items.
        /// </summary>
        private List<string> WorkshopMaps = new List<string>();
        private int SelectedMapIndex;
        
       // status label
        private static System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer(); 
        
        
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            ReadSettings();
            
            // Each status message calls Start. The first tick clears the label and stops the
            // timer, so a message stays for about 2000 ms.
            myTimer.Interval = 2000;
            myTimer.Tick += new EventHandler(TimerEventProcessor);
            try
            {
                // Failures are ignored at startup. On a first run WorkshopPath is still null, so
                // the drop-down just stays empty.
                GetAllMaps();
            }catch {}

        }

        private void PathSteamButton_Click(object sender, EventArgs e)
        {
            if (SteamPath.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                
                string selectedPath = SteamPath.SelectedPath;
                // For example, picking D:\SteamLibrary gives
                // D:\SteamLibrary\steamapps\workshop\content\252950.
                WorkshopPath  = Path.Combine(selectedPath, "steamapps");
                WorkshopPath = Path.Combine(WorkshopPath, "workshop");
                WorkshopPath  = Path.Combine(WorkshopPath, "content"); 
                WorkshopPath  = Path.Combine(WorkshopPath, "252950");

                RLPath = Path.Combine(selectedPath, "steamapps");
                RLPath = Path.Combine(RLPath, "common");
                RLPath = Path.Combine(RLPath, "rocketleague");
                RLPath = Path.Combine(RLPath, "TAGame");
                RLPath = Path.Combine(RLPath, "CookedPCConsole");
                
                SteamDirPath = selectedPath;
                RLPathBox.Text = selectedPath;

                // The settings are saved before listing maps, so a path is kept even if no
                // workshop folder exists under it.
                WriteSettings();

                try
                {
                    GetAllMaps();
                }
                catch
                {
                    StatusMapLabel.Text = "Couldn't retrieve workshop maps, please check your path.";
                    myTimer.Start();
                }

            }
        }

        private void CreateSettings()
        {
            // Creates an empty file, so on a first run all three path fields stay null.
            File.Create("settings.txt").Close();
        }
        private void WriteSettings()
        {
            using (StreamWriter outputFile = new StreamWriter("settings.txt"))
            {
                outputFile.WriteLine(RLPath);
                outputFile.WriteLine(WorkshopPath);
                outputFile.WriteLine(SteamDirPath);
            }

        }
        private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {
            StatusMapLabel.Text = "";
            myTimer.Stop();
        }

        private void RLMapButton_Click(object sender, EventArgs e)
        {
            // Reloads the paths from the file. With an empty or missing file RLPath is null, and
            // the else branch asks for a path.
            ReadSettings();
            if (RLPath != null) {
                string game_underpass_path = Path.Combine(RLPath, Underpass);
                // Checks the backup in the working directory, not in the game folder.
                if (!File.Exists(Underpass))
                {
                    StatusMapLabel.Text = "Couldn't find the original " + Underpass + " in the working folder.";
                    myTimer.Start();
                    return;
                }
                try
                {
                    // File.Copy does not overwrite an existing target, hence the delete first. Any
                    // failure is reported as the game being open.
                    File.Delete(game_underpass_path);
                    File.Copy(Underpass, game_underpass_path);
                    StatusMapLabel.Text = "Underpass is now back to default";
                    myTimer.Start();
                }
                catch
                {
                    StatusMapLabel.Text = "Please close Rocket League first.";
                    myTimer.Start();
                }
            }
            else
            {
                RLPathBox.Text = RLPathText;
                StatusMapLabel.Text = "Please set Steam path.";
                myTimer.Start();
            }
        }
            


        private void WorkshopButton_Click(object sender, EventArgs e)
        {
            ReadSettings();
            
            if (RLPath != null)
            {
                string game_underpass_path = Path.Combine(RLPath, Underpass);
                // SelectedIndex is -1 when nothing is chosen.
                SelectedMapIndex = MapDropDown.SelectedIndex;
                if (SelectedMapIndex < 0)
                {
                    StatusMapLabel.Text = "Please select your Workshop map first.";
                    myTimer.Start();
                    return;
                }
                try
                {
                    // The delete is kept separate so that a failure, taken to mean the file is in
                    // use, returns before anything is copied.
                    File.Delete(game_underpass_path);
                }
                catch
                {
                    StatusMapLabel.Text = "Please close Rocket League first.";
                    myTimer.Start();
                    return;
                }
                try
                {
                    // WorkshopMaps and the drop-down are filled in the same order, so the selected
                    // index picks the matching file path.
                    File.Copy(WorkshopMaps[SelectedMapIndex], Path.Combine(RLPath, Underpass));
                    StatusMapLabel.Text = "You can now play "+ MapDropDown.GetItemText(MapDropDown.SelectedItem) + " by launching a game on Underpass.";
                    myTimer.Interval = 2000;
                    myTimer.Start();
                }
                catch
                {
                    StatusMapLabel.Text = "Please select your Workshop map first.";
                    myTimer.Start();
                }
            }
            else
            {
                RLPathBox.Text = RLPathText;
                StatusMapLabel.Text = "Please set Steam path.";
                myTimer.Start();
            }
        }


        /// <summary>
        /// Only the direct subfolders of WorkshopPath are searched, each one recursively for *.udk;
        /// files directly in WorkshopPath are skipped. Both lists are cleared first, so repeated
        /// calls don't duplicate entries. Throws when WorkshopPath is null or missing, and callers
        /// catch that.
        /// </summary>
        private void GetAllMaps()
        {
            MapDropDown.Items.Clear();
            WorkshopMaps.Clear();
            // adding all maps from the Workshop directory
            string[] dirs = Directory.GetDirectories(WorkshopPath);
            foreach (string dir in dirs)
            {
                string[] files = Directory.GetFiles(dir, "*.udk", SearchOption.AllDirectories);
                foreach (string file in files)
                {
                    MapDropDown.Items.Add(
                        System.IO.Path.GetFileNameWithoutExtension(file)
                    );
                    WorkshopMaps.Add(file);
                }
            }
        }
        
        private void ReadSettings()
        {
            if (!File.Exists("settings.txt"))
            {
                CreateSettings();
            }
            else
            {
                using (StreamReader sr = new StreamReader("settings.txt"))
                {
                    // Lines are read in the order WriteSettings writes them. A missing line yields
                    // null.
                    RLPath = sr.ReadLine();
                    WorkshopPath = sr.ReadLine();
                    SteamDirPath = sr.ReadLine();
                    // The box keeps its current text when the third line is absent.
                    if (SteamDirPath!=null){
                        RLPathBox.Text = SteamDirPath;
                    }
                }
            }
        }

    }
}
