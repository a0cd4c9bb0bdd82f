/*
 * Drives the real Form1 from xUnit by building a fake Steam library in a fresh temp folder, making
 * that folder the working directory, then clicking buttons and reading control text. A test may
 * first write settings.txt, then starts the form and acts through controls found by name. Every
 * test shares the process-wide current directory, so the assembly attribute turns off parallel
 * runs. ChooseFolder gets past the modal folder dialog with a timer, and Pump runs the message
 * loop so that timer-driven status changes can happen.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MapSwitcher.Tests
{
    // Each test runs Form1 as Program does, in a fresh working directory holding a Steam library.
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path gives each test instance its own tree, so leftovers
        /// from one test never reach another.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private Form1 form;

        private string Library => Path.Combine(dir, "SteamLibrary");
        private string Game => Path.Combine(Library, "steamapps", "common", "rocketleague", "TAGame", "CookedPCConsole");
        private string Workshop => Path.Combine(Library, "steamapps", "workshop", "content", "252950");
        private string Arena => Path.Combine(Game, "Labs_Underpass_P.upk");
        private string Status => Find<Label>("StatusMapLabel").Text;

        public Form1Tests()
        {
            // The arena holds "game arena" and the copy in the working folder holds "original
            // arena", so swap and restore tests can tell from file contents which one was copied.
            Write(Arena, "game arena");
            Write(Path.Combine(dir, "Labs_Underpass_P.upk"), "original arena");
            // Beta sits in a Maps subfolder and preview.jpg sits beside it, yet tests expect only
            // Alpha and Beta with no extension, so listing must search subfolders and keep only
            // .udk files.
            Write(Path.Combine(Workshop, "1001", "Alpha.udk"), "map alpha");
            Write(Path.Combine(Workshop, "1002", "Maps", "Beta.udk"), "map beta");
            Write(Path.Combine(Workshop, "1002", "preview.jpg"), "not a map");
            // The form reads settings.txt and the original arena relative to the current
            // directory, so this must run before any test calls Start.
            Directory.SetCurrentDirectory(dir);
        }

        public void Dispose()
        {
            form?.Dispose();
            // Leaving the folder first is needed because the current directory can't be deleted on
            // Windows.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(dir, true);
        }

        private static void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>
        /// Lines are game, workshop, library in that order, the same order
        /// ChoosingTheLibrarySavesItsPathsAndListsItsMaps expects the form to write.
        /// </summary>
        private void SaveSettings() => File.WriteAllLines("settings.txt", new[] { Game, Workshop, Library });

        private void Start()
        {
            form = new Form1();
            form.Show();
        }

        /// <summary>
        /// Searches nested controls too; indexing [0] throws if no control has that name.
        /// </summary>
        private T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        private void Click(string button) => Find<Button>(button).PerformClick();

        private string[] Maps()
        {
            var items = Find<ComboBox>("MapDropDown").Items;
            var maps = new string[items.Count];
            items.CopyTo(maps, 0);
            // Sorting makes comparisons independent of the order the form adds items.
            Array.Sort(maps);
            return maps;
        }

        // Accepts the folder dialog on the given folder, as a user picking it and pressing OK.
        private void ChooseFolder(string folder)
        {
            var dialog = (FolderBrowserDialog)typeof(Form1).GetField("SteamPath", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            dialog.SelectedPath = folder;
            // The click below blocks inside the dialog's own message loop, so OK can only come
            // from a timer tick raised in that loop; the tick sets OK on the first open form that
            // isn't the main form, then stops the timer.
            var accept = new System.Windows.Forms.Timer { Interval = 100 };
            accept.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != form) { accept.Stop(); open.DialogResult = DialogResult.OK; return; }
                }
            };
            accept.Start();
            Click("WorkshopPathButton");
            accept.Dispose();
        }

        [Fact]
        public void StartWithoutSettingsCreatesThemAndKeepsTheHint()
        {
            Start();
            Assert.True(File.Exists("settings.txt"));
            Assert.Equal("Path to SteamLibrary folder", Find<TextBox>("RLPathBox").Text);
            Assert.Empty(Maps());
        }

        [Fact]
        public void StartWithSettingsShowsTheLibraryAndItsMaps()
        {
            SaveSettings();
            Start();
            Assert.Equal(Library, Find<TextBox>("RLPathBox").Text);
            Assert.Equal(new[] { "Alpha", "Beta" }, Maps());
        }

        [Fact]
        public void ChoosingTheLibrarySavesItsPathsAndListsItsMaps()
        {
            Start();
            ChooseFolder(Library);
            Assert.Equal(new[] { Game, Workshop, Library }, File.ReadAllLines("settings.txt"));
            Assert.Equal(Library, Find<TextBox>("RLPathBox").Text);
            Assert.Equal(new[] { "Alpha", "Beta" }, Maps());
        }

        [Fact]
        public void ChoosingAFolderWithoutWorkshopSaysSo()
        {
            Start();
            ChooseFolder(dir);
            Assert.Equal("Couldn't retrieve workshop maps, please check your path.", Status);
        }

        [Fact]
        public void SwapCopiesTheChosenMapOverTheArena()
        {
            SaveSettings();
            Start();
            var maps = Find<ComboBox>("MapDropDown");
            // Looking Beta up by name avoids assuming where the form puts it in the list.
            maps.SelectedIndex = maps.Items.IndexOf("Beta");
            Click("WorkshopButton");
            Assert.Equal("map beta", File.ReadAllText(Arena));
            Assert.Equal("You can now play Beta by launching a game on Underpass.", Status);
        }

        [Fact]
        public void SwapFailuresSayWhatIsMissing()
        {
            SaveSettings();
            Start();
            Click("WorkshopButton");
            Assert.Equal("Please select your Workshop map first.", Status);
            Assert.Equal("game arena", File.ReadAllText(Arena));

            // An arena file that can't be removed, as while the game holds it.
            File.Delete(Arena);
            // A directory with the arena's name can't be replaced like a file, which stands for
            // the game holding the file open.
            Directory.CreateDirectory(Arena);
            Find<ComboBox>("MapDropDown").SelectedIndex = 0;
            Click("WorkshopButton");
            Assert.Equal("Please close Rocket League first.", Status);

            // An empty settings file means no Steam path, and the text box is then expected to
            // show the hint again.
            File.WriteAllText("settings.txt", "");
            Click("WorkshopButton");
            Assert.Equal("Please set Steam path.", Status);
            Assert.Equal("Path to SteamLibrary folder", Find<TextBox>("RLPathBox").Text);
        }

        [Fact]
        public void RestoreCopiesTheOriginalOverTheArena()
        {
            SaveSettings();
            Start();
            Click("RLMapButton");
            Assert.Equal("original arena", File.ReadAllText(Arena));
            Assert.Equal("Underpass is now back to default", Status);
        }

        [Fact]
        public void RestoreFailuresSayWhatIsMissing()
        {
            Start();
            Click("RLMapButton");
            Assert.Equal("Please set Steam path.", Status);

            SaveSettings();
            // Deleting the working-folder copy leaves restore with no original to copy.
            File.Delete("Labs_Underpass_P.upk");
            Click("RLMapButton");
            Assert.Equal("Couldn't find the original Labs_Underpass_P.upk in the working folder.", Status);
        }

        [Fact]
        public void StatusClearsAboutTwoSecondsLater()
        {
            Start();
            Click("RLMapButton");
            // After 1.5 s the message must still show and after 3 s it must be empty, so clearing
            // happens somewhere in between.
            Pump(1500);
            Assert.Equal("Please set Steam path.", Status);
            Pump(1500);
            Assert.Equal("", Status);
        }

        private static void Pump(int milliseconds)
        {
            // Measures wall-clock time and calls DoEvents each round so WinForms timers on this
            // thread can fire; Thread.Sleep alone would handle no messages.
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
