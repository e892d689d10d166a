/*
 * Runs a poker blind clock on one page. A one-second DispatcherTimer counts each level down from
 * the minutes and seconds boxes and counts a game clock up. It also shows the current and next
 * blinds, taken from forty text boxes, two per level for levels 1 to 20. Start, pause and stop
 * share the paused flag and the counter fields, and only stop resets them. The three timing boxes
 * are set on a number picker page through PhoneApplicationService.Current.State. A presets pivot
 * item saves, loads and clears three slots of 44 keys each in IsolatedStorageSettings, chosen by
 * mutually exclusive check boxes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Windows.Threading;
using System.Windows.Resources;
using System.Net.NetworkInformation;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;

namespace PokerBlindTimer1
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Current blind level, counted from 1 so that it lines up with the Level1 to Level20 boxes
        /// read by getBlind. The tick raises it by one at each level end, up to the max level. Stop
        /// puts it back to 1, and start never resets it.
        /// </summary>
        public int blindlevel = 1;
        /// <summary>
        /// Minutes left in the current level. It is loaded from tbxBlindMins on a fresh start and
        /// again at each level change, lowered by decBlindTimer and shown by padBlindSecsMins.
        /// </summary>
        public int minutes;
        /// <summary>
        /// Game clock minutes, kept between 0 and 59 by incGameTimer, which carries into
        /// totalhours. Only stop zeroes it, so it keeps counting across levels and across pause and
        /// resume.
        /// </summary>
        public int totalMinutes;
        /// <summary>
        /// Seconds left in the current level, paired with minutes. The loaded value is whatever
        /// tbxBlindSecs parses to, so a box holding 75 counts down from 75 before a minute is
        /// borrowed.
        /// </summary>
        public int seconds;
        /// <summary>
        /// Game clock seconds, 0 to 59. A tick that finds 59 rolls it over to 0 and adds a minute.
        /// </summary>
        public int totalseconds;
        /// <summary>
        /// Game clock hours, with no upper limit and no zero padding when shown.
        /// </summary>
        public int totalhours;
        /// <summary>
        /// Set by pause and cleared only by stop. While it is set, start just restarts the timer
        /// and keeps every counter, instead of checking and parsing the boxes again.
        /// </summary>
        public bool paused;        
        /// <summary>
        /// Per-application settings dictionary holding the preset slots. Slot n stores its name
        /// under presetBlinds plus n, plus keys with Mins, Secs and MaxLevel suffixes, and
        /// smBlindLevel and bgBlindLevel suffixes for levels 1 to 20. That gives 44 keys per slot.
        /// </summary>
        private IsolatedStorageSettings settings = IsolatedStorageSettings.ApplicationSettings;
        /// <summary>
        /// Drives both clocks. A DispatcherTimer raises Tick on the UI thread, so newtimer_Tick can
        /// write labels and read text boxes directly. Its IsEnabled value is also used by start to
        /// set the application bar buttons.
        /// </summary>
        private DispatcherTimer newTimer = new DispatcherTimer();
        /// <summary>
        /// Theme visibility resources, read once when the page object is created. isDark is
        /// Visibility.Visible under the dark theme, and the focus helpers test it to choose text
        /// colours. A theme change while the page exists is not picked up.
        /// </summary>
        public Visibility isLight = (Visibility)Application.Current.Resources["PhoneLightThemeVisibility"];
        public Visibility isDark = (Visibility)Application.Current.Resources["PhoneDarkThemeVisibility"];

        // Constructor
        public MainPage()
        {
            // Builds the XAML tree and assigns the named controls; the timer setup below and every
            // handler rely on those fields.
            InitializeComponent();
            // Each tick stands for one second on both clocks: the blind clock goes down by one and
            // the game clock up by one. The shown times therefore depend on the timer firing about
            // once per second.
            newTimer.Interval = TimeSpan.FromSeconds(1);
            // The handler is attached once, here, so stopping and starting the timer any number of
            // times never adds a second handler.
            newTimer.Tick += new EventHandler(newtimer_Tick);

            // With application idle detection disabled, the app keeps running when the phone
            // locks, so the timer keeps ticking under the lock screen.
            PhoneApplicationService.Current.ApplicationIdleDetectionMode = IdleDetectionMode.Disabled;
            
        }

        /// <summary>
        /// Creates the 44 keys of slot 1 from the current settings boxes and the slot 1 name box.
        /// Only the name key is checked. It marks the slot as used, so the other 43 keys are
        /// expected to come and go with it, as save and clear do. Save calls this only after seeing
        /// the name key absent, so on that path every key is added.
        /// </summary>
        private void InitializePreset1()
        {
            // Without this guard, a second call would reach Add with keys already present, which
            // the settings dictionary rejects with an exception.
            if (settings.Contains("presetBlinds1"))
            return;
            else
            {
                // The stored name is the text of preset1Name. The presets pivot item reads this
                // key back into that box to show that the slot is taken.
                settings.Add("presetBlinds1", preset1Name.Text);
                settings.Add("presetBlinds1Mins", tbxBlindMins.Text);
                settings.Add("presetBlinds1Secs", tbxBlindSecs.Text);
                // MaxLevel is stored as text like every value here, so load can put it straight
                // back into tbxMaxLevel.
                settings.Add("presetBlinds1MaxLevel", tbxMaxLevel.Text);
                // Levels are stored in pairs, small then big, with lower-case sm and bg in the
                // key. These keys are separate from the Sm and Bg side strings that getBlind
                // compares.
                settings.Add("presetBlinds1smBlindLevel1", tbxSmBlindLevel1.Text);
                settings.Add("presetBlinds1bgBlindLevel1", tbxBgBlindLevel1.Text);
                settings.Add("presetBlinds1smBlindLevel2", tbxSmBlindLevel2.Text);
                settings.Add("presetBlinds1bgBlindLevel2", tbxBgBlindLevel2.Text);
                settings.Add("presetBlinds1smBlindLevel3", tbxSmBlindLevel3.Text);
                settings.Add("presetBlinds1bgBlindLevel3", tbxBgBlindLevel3.Text);
                settings.Add("presetBlinds1smBlindLevel4", tbxSmBlindLevel4.Text);
                settings.Add("presetBlinds1bgBlindLevel4", tbxBgBlindLevel4.Text);
                settings.Add("presetBlinds1smBlindLevel5", tbxSmBlindLevel5.Text);
                settings.Add("presetBlinds1bgBlindLevel5", tbxBgBlindLevel5.Text);
                settings.Add("presetBlinds1smBlindLevel6", tbxSmBlindLevel6.Text);
                settings.Add("presetBlinds1bgBlindLevel6", tbxBgBlindLevel6.Text);
                settings.Add("presetBlinds1smBlindLevel7", tbxSmBlindLevel7.Text);
                settings.Add("presetBlinds1bgBlindLevel7", tbxBgBlindLevel7.Text);
                settings.Add("presetBlinds1smBlindLevel8", tbxSmBlindLevel8.Text);
                settings.Add("presetBlinds1bgBlindLevel8", tbxBgBlindLevel8.Text);
                settings.Add("presetBlinds1smBlindLevel9", tbxSmBlindLevel9.Text);
                settings.Add("presetBlinds1bgBlindLevel9", tbxBgBlindLevel9.Text);
                settings.Add("presetBlinds1smBlindLevel10", tbxSmBlindLevel10.Text);
                settings.Add("presetBlinds1bgBlindLevel10", tbxBgBlindLevel10.Text);
                settings.Add("presetBlinds1smBlindLevel11", tbxSmBlindLevel11.Text);
                settings.Add("presetBlinds1bgBlindLevel11", tbxBgBlindLevel11.Text);
                settings.Add("presetBlinds1smBlindLevel12", tbxSmBlindLevel12.Text);
                settings.Add("presetBlinds1bgBlindLevel12", tbxBgBlindLevel12.Text);
                settings.Add("presetBlinds1smBlindLevel13", tbxSmBlindLevel13.Text);
                settings.Add("presetBlinds1bgBlindLevel13", tbxBgBlindLevel13.Text);
                settings.Add("presetBlinds1smBlindLevel14", tbxSmBlindLevel14.Text);
                settings.Add("presetBlinds1bgBlindLevel14", tbxBgBlindLevel14.Text);
                settings.Add("presetBlinds1smBlindLevel15", tbxSmBlindLevel15.Text);
                settings.Add("presetBlinds1bgBlindLevel15", tbxBgBlindLevel15.Text);
                settings.Add("presetBlinds1smBlindLevel16", tbxSmBlindLevel16.Text);
                settings.Add("presetBlinds1bgBlindLevel16", tbxBgBlindLevel16.Text);
                settings.Add("presetBlinds1smBlindLevel17", tbxSmBlindLevel17.Text);
                settings.Add("presetBlinds1bgBlindLevel17", tbxBgBlindLevel17.Text);
                settings.Add("presetBlinds1smBlindLevel18", tbxSmBlindLevel18.Text);
                settings.Add("presetBlinds1bgBlindLevel18", tbxBgBlindLevel18.Text);
                settings.Add("presetBlinds1smBlindLevel19", tbxSmBlindLevel19.Text);
                settings.Add("presetBlinds1bgBlindLevel19", tbxBgBlindLevel19.Text);
                settings.Add("presetBlinds1smBlindLevel20", tbxSmBlindLevel20.Text);
                settings.Add("presetBlinds1bgBlindLevel20", tbxBgBlindLevel20.Text);
            }
        }
        /// <summary>
        /// Does the same as InitializePreset1 for slot 2, with the presetBlinds2 prefix and
        /// preset2Name for the name. All slots read the same settings boxes, so each slot is a
        /// snapshot of one shared form.
        /// </summary>
        private void InitializePreset2()
        {
            // The name key again marks the slot as used and keeps the Add calls below away from
            // existing keys.
            if (settings.Contains("presetBlinds2"))
                return;
            else
            {
                settings.Add("presetBlinds2", preset2Name.Text);
                settings.Add("presetBlinds2Mins", tbxBlindMins.Text);
                settings.Add("presetBlinds2Secs", tbxBlindSecs.Text);
                settings.Add("presetBlinds2MaxLevel", tbxMaxLevel.Text);
                settings.Add("presetBlinds2smBlindLevel1", tbxSmBlindLevel1.Text);
                settings.Add("presetBlinds2bgBlindLevel1", tbxBgBlindLevel1.Text);
                settings.Add("presetBlinds2smBlindLevel2", tbxSmBlindLevel2.Text);
                settings.Add("presetBlinds2bgBlindLevel2", tbxBgBlindLevel2.Text);
                settings.Add("presetBlinds2smBlindLevel3", tbxSmBlindLevel3.Text);
                settings.Add("presetBlinds2bgBlindLevel3", tbxBgBlindLevel3.Text);
                settings.Add("presetBlinds2smBlindLevel4", tbxSmBlindLevel4.Text);
                settings.Add("presetBlinds2bgBlindLevel4", tbxBgBlindLevel4.Text);
                settings.Add("presetBlinds2smBlindLevel5", tbxSmBlindLevel5.Text);
                settings.Add("presetBlinds2bgBlindLevel5", tbxBgBlindLevel5.Text);
                settings.Add("presetBlinds2smBlindLevel6", tbxSmBlindLevel6.Text);
                settings.Add("presetBlinds2bgBlindLevel6", tbxBgBlindLevel6.Text);
                settings.Add("presetBlinds2smBlindLevel7", tbxSmBlindLevel7.Text);
                settings.Add("presetBlinds2bgBlindLevel7", tbxBgBlindLevel7.Text);
                settings.Add("presetBlinds2smBlindLevel8", tbxSmBlindLevel8.Text);
                settings.Add("presetBlinds2bgBlindLevel8", tbxBgBlindLevel8.Text);
                settings.Add("presetBlinds2smBlindLevel9", tbxSmBlindLevel9.Text);
                settings.Add("presetBlinds2bgBlindLevel9", tbxBgBlindLevel9.Text);
                settings.Add("presetBlinds2smBlindLevel10", tbxSmBlindLevel10.Text);
                settings.Add("presetBlinds2bgBlindLevel10", tbxBgBlindLevel10.Text);
                settings.Add("presetBlinds2smBlindLevel11", tbxSmBlindLevel11.Text);
                settings.Add("presetBlinds2bgBlindLevel11", tbxBgBlindLevel11.Text);
                settings.Add("presetBlinds2smBlindLevel12", tbxSmBlindLevel12.Text);
                settings.Add("presetBlinds2bgBlindLevel12", tbxBgBlindLevel12.Text);
                settings.Add("presetBlinds2smBlindLevel13", tbxSmBlindLevel13.Text);
                settings.Add("presetBlinds2bgBlindLevel13", tbxBgBlindLevel13.Text);
                settings.Add("presetBlinds2smBlindLevel14", tbxSmBlindLevel14.Text);
                settings.Add("presetBlinds2bgBlindLevel14", tbxBgBlindLevel14.Text);
                settings.Add("presetBlinds2smBlindLevel15", tbxSmBlindLevel15.Text);
                settings.Add("presetBlinds2bgBlindLevel15", tbxBgBlindLevel15.Text);
                settings.Add("presetBlinds2smBlindLevel16", tbxSmBlindLevel16.Text);
                settings.Add("presetBlinds2bgBlindLevel16", tbxBgBlindLevel16.Text);
                settings.Add("presetBlinds2smBlindLevel17", tbxSmBlindLevel17.Text);
                settings.Add("presetBlinds2bgBlindLevel17", tbxBgBlindLevel17.Text);
                settings.Add("presetBlinds2smBlindLevel18", tbxSmBlindLevel18.Text);
                settings.Add("presetBlinds2bgBlindLevel18", tbxBgBlindLevel18.Text);
                settings.Add("presetBlinds2smBlindLevel19", tbxSmBlindLevel19.Text);
                settings.Add("presetBlinds2bgBlindLevel19", tbxBgBlindLevel19.Text);
                settings.Add("presetBlinds2smBlindLevel20", tbxSmBlindLevel20.Text);
                settings.Add("presetBlinds2bgBlindLevel20", tbxBgBlindLevel20.Text);
            }
        }
        /// <summary>
        /// Does the same as InitializePreset1 for slot 3, using the presetBlinds3 prefix and
        /// preset3Name.
        /// </summary>
        private void InitializePreset3()
        {
            if (settings.Contains("presetBlinds3"))
            return;
            else
            {
                settings.Add("presetBlinds3", preset3Name.Text);
                settings.Add("presetBlinds3Mins", tbxBlindMins.Text);
                settings.Add("presetBlinds3Secs", tbxBlindSecs.Text);
                settings.Add("presetBlinds3MaxLevel", tbxMaxLevel.Text);
                settings.Add("presetBlinds3smBlindLevel1", tbxSmBlindLevel1.Text);
                settings.Add("presetBlinds3bgBlindLevel1", tbxBgBlindLevel1.Text);
                settings.Add("presetBlinds3smBlindLevel2", tbxSmBlindLevel2.Text);
                settings.Add("presetBlinds3bgBlindLevel2", tbxBgBlindLevel2.Text);
                settings.Add("presetBlinds3smBlindLevel3", tbxSmBlindLevel3.Text);
                settings.Add("presetBlinds3bgBlindLevel3", tbxBgBlindLevel3.Text);
                settings.Add("presetBlinds3smBlindLevel4", tbxSmBlindLevel4.Text);
                settings.Add("presetBlinds3bgBlindLevel4", tbxBgBlindLevel4.Text);
                settings.Add("presetBlinds3smBlindLevel5", tbxSmBlindLevel5.Text);
                settings.Add("presetBlinds3bgBlindLevel5", tbxBgBlindLevel5.Text);
                settings.Add("presetBlinds3smBlindLevel6", tbxSmBlindLevel6.Text);
                settings.Add("presetBlinds3bgBlindLevel6", tbxBgBlindLevel6.Text);
                settings.Add("presetBlinds3smBlindLevel7", tbxSmBlindLevel7.Text);
                settings.Add("presetBlinds3bgBlindLevel7", tbxBgBlindLevel7.Text);
                settings.Add("presetBlinds3smBlindLevel8", tbxSmBlindLevel8.Text);
                settings.Add("presetBlinds3bgBlindLevel8", tbxBgBlindLevel8.Text);
                settings.Add("presetBlinds3smBlindLevel9", tbxSmBlindLevel9.Text);
                settings.Add("presetBlinds3bgBlindLevel9", tbxBgBlindLevel9.Text);
                settings.Add("presetBlinds3smBlindLevel10", tbxSmBlindLevel10.Text);
                settings.Add("presetBlinds3bgBlindLevel10", tbxBgBlindLevel10.Text);
                settings.Add("presetBlinds3smBlindLevel11", tbxSmBlindLevel11.Text);
                settings.Add("presetBlinds3bgBlindLevel11", tbxBgBlindLevel11.Text);
                settings.Add("presetBlinds3smBlindLevel12", tbxSmBlindLevel12.Text);
                settings.Add("presetBlinds3bgBlindLevel12", tbxBgBlindLevel12.Text);
                settings.Add("presetBlinds3smBlindLevel13", tbxSmBlindLevel13.Text);
                settings.Add("presetBlinds3bgBlindLevel13", tbxBgBlindLevel13.Text);
                settings.Add("presetBlinds3smBlindLevel14", tbxSmBlindLevel14.Text);
                settings.Add("presetBlinds3bgBlindLevel14", tbxBgBlindLevel14.Text);
                settings.Add("presetBlinds3smBlindLevel15", tbxSmBlindLevel15.Text);
                settings.Add("presetBlinds3bgBlindLevel15", tbxBgBlindLevel15.Text);
                settings.Add("presetBlinds3smBlindLevel16", tbxSmBlindLevel16.Text);
                settings.Add("presetBlinds3bgBlindLevel16", tbxBgBlindLevel16.Text);
                settings.Add("presetBlinds3smBlindLevel17", tbxSmBlindLevel17.Text);
                settings.Add("presetBlinds3bgBlindLevel17", tbxBgBlindLevel17.Text);
                settings.Add("presetBlinds3smBlindLevel18", tbxSmBlindLevel18.Text);
                settings.Add("presetBlinds3bgBlindLevel18", tbxBgBlindLevel18.Text);
                settings.Add("presetBlinds3smBlindLevel19", tbxSmBlindLevel19.Text);
                settings.Add("presetBlinds3bgBlindLevel19", tbxBgBlindLevel19.Text);
                settings.Add("presetBlinds3smBlindLevel20", tbxSmBlindLevel20.Text);
                settings.Add("presetBlinds3bgBlindLevel20", tbxBgBlindLevel20.Text);
            }
        }
        
        /* Number picker code  Start*/
        private void tbxBlindMins_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Hands the current text to the picker page through the application-wide State
            // dictionary, which keeps its entries across page navigation within the app.
            PhoneApplicationService.Current.State["currentnumber"] = tbxBlindMins.Text;
            // The control name tells OnNavigatedTo which box receives selectednumber when this
            // page is shown again; it must equal the Name compared there.
            PhoneApplicationService.Current.State["selectedobject"] = tbxBlindMins.Name;
            // This page stays on the back stack, so returning from the picker runs OnNavigatedTo
            // on this same page object, and its timer and counters carry on.
            this.NavigationService.Navigate(new Uri("/NumberPicker/NumberPicker.xaml?msg=", UriKind.Relative));
        }

        private void tbxBlindSecs_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Same hand-off as for the minutes box, tagged with the seconds box name.
            PhoneApplicationService.Current.State["currentnumber"] = tbxBlindSecs.Text;
            PhoneApplicationService.Current.State["selectedobject"] = tbxBlindSecs.Name;
            this.NavigationService.Navigate(new Uri("/NumberPicker/NumberPicker.xaml", UriKind.Relative));
        }

        private void tbxMaxLevel_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Same hand-off for the max level box, which the tick reads on every second.
            PhoneApplicationService.Current.State["currentnumber"] = tbxMaxLevel.Text;
            PhoneApplicationService.Current.State["selectedobject"] = tbxMaxLevel.Name;
            this.NavigationService.Navigate(new Uri("/NumberPicker/NumberPicker.xaml", UriKind.Relative));
        }

        /// <summary>
        /// Runs on every arrival at this page, including the first one and each return from the
        /// picker. It writes a box only when State holds both selectedobject and selectednumber, so
        /// on a first show with an empty State nothing changes.
        /// </summary>
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {           

            base.OnNavigatedTo(e);

            // Neither key is removed after use. A later return to this page from any page writes
            // the same selectednumber into the same box again unless State has been changed in the
            // meantime.
            if (PhoneApplicationService.Current.State.ContainsKey("selectedobject"))
            {
                // Each outer if has the nested if below it as its body, without braces. The three
                // checks are independent, but at most one can match, because names in a XAML name
                // scope are unique.
                if (PhoneApplicationService.Current.State["selectedobject"].ToString() == tbxBlindMins.Name)

                    if (PhoneApplicationService.Current.State.ContainsKey("selectednumber"))
                    {
                        // The picked value replaces the box text as it is. It is only parsed when
                        // start is pressed, or, for the max level, on every tick.
                        tbxBlindMins.Text = PhoneApplicationService.Current.State["selectednumber"].ToString();
                    }


                if (PhoneApplicationService.Current.State["selectedobject"].ToString() == tbxBlindSecs.Name)

                    if (PhoneApplicationService.Current.State.ContainsKey("selectednumber"))
                    {
                        tbxBlindSecs.Text = PhoneApplicationService.Current.State["selectednumber"].ToString();
                    }

                // Because the tick reads the max level box each second, a value returned here
                // while the clock runs takes effect at once for the end-of-level checks.
                if (PhoneApplicationService.Current.State["selectedobject"].ToString() == tbxMaxLevel.Name)

                    if (PhoneApplicationService.Current.State.ContainsKey("selectednumber"))
                    {
                        tbxMaxLevel.Text = PhoneApplicationService.Current.State["selectednumber"].ToString();
                    }

            }
        }
        /* Number picker code End */

        private void btnStart_Click(object sender, EventArgs e)
        {
            // A fresh start, after launch, after stop or after a refused start, checks and parses
            // the boxes and loads the level length. A start after pause only restarts the timer
            // and keeps the remaining time, the level and the game clock.
            if (paused == false)
            {               

                // A start needs a non-zero max level and at least one of mins or secs to be
                // non-zero. The comparison is on text without its leading zeros, so "00" is zero too.
                if ((tbxBlindMins.Text.TrimStart('0') != "" || tbxBlindSecs.Text.TrimStart('0') != "") && tbxMaxLevel.Text.TrimStart('0') != "")                    
                    {                        
                        try
                        {                            
                            // Convert.ToInt32 throws FormatException on non-numeric text. The
                            // catch below turns that into a message box, and the timer is not started.
                            minutes = Convert.ToInt32(tbxBlindMins.Text);

                            // If this parse fails, minutes has already been set from the first
                            // box. No tick runs before the next successful start, which sets both
                            // again.
                            seconds = Convert.ToInt32(tbxBlindSecs.Text);

                            // The tick parses the max level too, so it must be a number before the
                            // timer starts.
                            Convert.ToInt32(tbxMaxLevel.Text);

                            // Shows the current and next blinds for blindlevel before the first
                            // tick. The blind time labels wait for that tick, which already counts
                            // one second down, so 10 and 00 first appear as 09:59.
                            setBlind();
                            // The first tick comes one interval later. The game clock is not reset
                            // on a fresh start; it continues from what stop left, which is
                            // 0:00:00.
                            newTimer.Start();
                        }

                        catch (Exception err)
                        {
                            // The exception message is shown as it is. The timer stays stopped, so
                            // the button update below leaves only start enabled.
                            MessageBox.Show(err.Message);
                            
                        }
                    }                    
                    else 
                    { MessageBox.Show("Incomplete Set up!"); }                
            }
                else                 
                 { newTimer.Start();}

            // The Buttons indices follow the XAML order: 0 is start, 1 is pause and 2 is stop.
            // While running, start is disabled and pause and stop are enabled. A refused start
            // leaves only start enabled, as after a stop.
            ApplicationBarIconButton startbtn = ApplicationBar.Buttons[0] as ApplicationBarIconButton;
            startbtn.IsEnabled = !newTimer.IsEnabled;

            ApplicationBarIconButton pausebtn = ApplicationBar.Buttons[1] as ApplicationBarIconButton;
            pausebtn.IsEnabled = newTimer.IsEnabled;

            ApplicationBarIconButton stopbtn = ApplicationBar.Buttons[2] as ApplicationBarIconButton;
            stopbtn.IsEnabled = newTimer.IsEnabled;

            // Moves the pivot to its first item whenever start is pressed, including when the
            // start is refused.
            PivotControl1.SelectedItem = PivotControl1.Items[0];
        }

        /// <summary>
        /// Freezes both clocks without touching any counter. The remaining level time, the level
        /// number and the game time all stay in their fields for the next start.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            newTimer.Stop();
            // Sends the next start down the resume path, which skips the checks and the parsing.
            paused = true;

            ApplicationBarIconButton startbtn = ApplicationBar.Buttons[0] as ApplicationBarIconButton;
            // After a pause only pause is disabled: start resumes and stop resets.
            startbtn.IsEnabled = true;

            ApplicationBarIconButton pausebtn = ApplicationBar.Buttons[1] as ApplicationBarIconButton;
            pausebtn.IsEnabled = false;

            ApplicationBarIconButton stopbtn = ApplicationBar.Buttons[2] as ApplicationBarIconButton;
            stopbtn.IsEnabled = true;
        }

        /// <summary>
        /// Returns the page to its initial clock state: timer stopped, all time labels at zero,
        /// level 1 with its blinds shown, and only start enabled.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Cleared so that the next start parses the boxes again instead of resuming.
            paused = false;
            newTimer.Stop();
            // The labels are reset here directly because the tick, which normally writes them, no
            // longer runs.
            lblBlindMins.Text = "00";
            lblBlindSecs.Text = "00";
            lblGameHours.Text = "0";
            lblGameMins.Text = "00";
            lblGameSecs.Text = "00";
            lblBlindLevel.Text = "1";
            // minutes and seconds are left as they were; the next fresh start overwrites both
            // before the first tick reads them.
            totalseconds = 0;
            totalMinutes = 0;
            totalhours = 0;
            blindlevel = 1;
            // Redraws the blind labels for level 1, reading the level 1 and level 2 boxes as they
            // are now.
            setBlind();

            ApplicationBarIconButton startbtn = ApplicationBar.Buttons[0] as ApplicationBarIconButton;
            startbtn.IsEnabled = true;

            ApplicationBarIconButton pausebtn = ApplicationBar.Buttons[1] as ApplicationBarIconButton;
            pausebtn.IsEnabled = false;

            ApplicationBarIconButton stopbtn = ApplicationBar.Buttons[2] as ApplicationBarIconButton;
            stopbtn.IsEnabled = false;
        }

        /// <summary>
        /// Called once per second on the UI thread, and exactly one of three paths runs: a finished
        /// last level, a finished earlier level, or a plain second. The two level-end checks parse
        /// tbxMaxLevel on every tick and together cover every level value. So a 0:00 clock reaches
        /// the plain countdown only just after a reload.
        /// </summary>
        void newtimer_Tick(object sender, System.EventArgs e)
        {
            
            // Final state. Once the last level reaches 0:00, the blind clock stays at 00:00, no
            // beep plays and blindlevel stops changing, but the game clock keeps counting. With
            // max level 3, this path runs from the moment level 3 reaches 0:00. The >= also
            // catches a max level lowered below the current level, at that level's end.
            if (minutes == 0 && seconds == 0 && blindlevel >= Convert.ToInt32(tbxMaxLevel.Text))
            {
                lblBlindMins.Text = "00";
                lblBlindSecs.Text = "00";
                
                // Only the game clock moves here; the blind labels were set to 00 just above.
                incGameTimer();
                padGameSecsMinsHours();
                return;

            }

            // Reached only when blindlevel is below the max level, since the check above takes
            // every level at or above it. The new level's length is read from the boxes now, so
            // edits made while running apply from the next level.
            if (minutes == 0 && seconds == 0 && blindlevel != Convert.ToInt32(tbxMaxLevel.Text))
            {
                
                // The path is relative to the app package, as TitleContainer.OpenStream expects.
                // playSound reports a missing or unreadable file in a message box, and the tick
                // then continues.
                playSound("Sounds\\Beep 3.wav");
                // Example: ending level 4 of 10 moves to level 5, and setBlind below then shows
                // the level 5 boxes as current and the level 6 boxes as next.
                blindlevel= blindlevel + 1;
                lblBlindLevel.Text = blindlevel.ToString();

                // These copies show the new length as typed, but padBlindSecsMins at the end of
                // this same tick replaces them with the counted-down, zero-padded value.
                lblBlindMins.Text = tbxBlindMins.Text;
                lblBlindSecs.Text = tbxBlindSecs.Text;
              
                setBlind();
                // The reloaded length is counted down in this same tick, so the level end and the
                // new level's first second share one tick. A length of 10 and 00 shows as 09:59
                // right after the beep.
                minutes = Convert.ToInt32(tbxBlindMins.Text);
                seconds = Convert.ToInt32(tbxBlindSecs.Text);

                decBlindTimer();
                incGameTimer();
                padBlindSecsMins();
                padGameSecsMinsHours();
                return;
           }

            // Plain second: one down on the blind clock and one up on the game clock, then both
            // are redrawn.
            decBlindTimer();
            incGameTimer();
            padBlindSecsMins();
            padGameSecsMinsHours();

        }

        /// <summary>
        /// Loads and plays one sound effect from the app package, creating a new SoundEffect on
        /// each call.
        /// </summary>
        private void playSound(string path)
        {

            // Any failure, for example a missing file, is caught and shown so that it does not
            // leave the tick handler. The rest of that tick runs after the message box closes.
            try
            {
                // A null or empty path plays nothing and shows no message.
                if (!string.IsNullOrEmpty(path))
                {
                    // The stream is disposed at the end of the using block, after
                    // SoundEffect.FromStream has read it into the effect.
                    using (var stream = TitleContainer.OpenStream(path))
                    {
                        if (stream != null)
                        {
                            var effect = SoundEffect.FromStream(stream);
                            // XNA audio used from a Silverlight app needs
                            // FrameworkDispatcher.Update to be called. Calling it just before Play
                            // lets the XNA framework process its state for this effect.
                            FrameworkDispatcher.Update();
                            effect.Play();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }       

        /// <summary>
        /// Writes the blind clock as two-digit minutes and seconds: 7 becomes 07 and 12 stays 12.
        /// Only values under 10 get a leading zero, so minutes of 100 or more print in full.
        /// </summary>
        private void padBlindSecsMins()
        {
            if (minutes < 10)
                lblBlindMins.Text = "0" + minutes.ToString();
            else
                lblBlindMins.Text = minutes.ToString();

            if (seconds < 10)
                lblBlindSecs.Text = "0" + seconds.ToString();
            else
                lblBlindSecs.Text = seconds.ToString();
        }

        /// <summary>
        /// Writes the game clock. Hours are never padded, so one hour, five minutes and nine
        /// seconds show as 1, 05 and 09.
        /// </summary>
        private void padGameSecsMinsHours()
        {
             lblGameHours.Text = totalhours.ToString(); 

            if (totalMinutes < 10)
                lblGameMins.Text = "0" + totalMinutes.ToString();
            else
                lblGameMins.Text = totalMinutes.ToString();

            if (totalseconds < 10)
                lblGameSecs.Text = "0" + totalseconds.ToString();
            else
                lblGameSecs.Text = totalseconds.ToString();
        }

        /// <summary>
        /// Counts the blind clock down by one second, borrowing a minute when seconds are zero.
        /// For example, 3:00 becomes 2:59.
        /// </summary>
        private void decBlindTimer()
        {
            // At zero seconds a minute is borrowed. If minutes is also zero, the clock wraps to
            // 59:59. newtimer_Tick tests for 0:00 first, so this wrap runs only when a reloaded
            // level length is itself 0:00.
            if (seconds < 1)
            {
                seconds = 59;
                if (minutes == 0)
                {
                    minutes = 59;
                }
                else
                {
                    minutes--;
                    
                }
            }
            else
            {
                seconds--;
            }
        }
      
        /// <summary>
        /// Counts the game clock up one second with carries: 0:00:59 becomes 0:01:00, and 0:59:59
        /// becomes 1:00:00. The carry tests equality with 59, so the fields rely on starting at 0,
        /// as field initialisation and stop leave them.
        /// </summary>
        private void incGameTimer()
        {
            if (totalseconds == 59)
            {
                totalseconds = 0;
                if (totalMinutes == 59)
                {
                    totalMinutes = 0;
                    totalhours++;
                }
                else
                {
                    totalMinutes++;
                   
                }
            }
            else
            {
                totalseconds ++;
            }
        }  

        /// <summary>
        /// Returns the text of the settings box for a level and side. side must be exactly "Sm"
        /// or "Bg" (case-sensitive). Level 0, levels above 20, a null side or any other side give
        /// an empty string. So on the last level the "next blinds" labels come out blank.
        /// </summary>
        private string getBlind(int blindlevel, string side)
        {
            // The blindlevel parameter shadows the field of the same name. This lets setBlind ask
            // for level blindlevel + 1 without changing the current level.
            string blind = "";
            // Each pair of branches maps one level number to its two boxes. The texts are returned
            // exactly as typed, without trimming or parsing.
            if (blindlevel != 0 && side != null)
                if (blindlevel == 1 && side == "Sm")
                    blind = tbxSmBlindLevel1.Text;
                else if (blindlevel == 1 && side == "Bg")
                    blind = tbxBgBlindLevel1.Text;
                else if (blindlevel == 2 && side == "Sm")
                    blind = tbxSmBlindLevel2.Text;
                else if (blindlevel == 2 && side == "Bg")
                    blind = tbxBgBlindLevel2.Text;
                else if (blindlevel == 3 && side == "Sm")
                    blind = tbxSmBlindLevel3.Text;
                else if (blindlevel == 3 && side == "Bg")
                    blind = tbxBgBlindLevel3.Text;
                else if (blindlevel == 4 && side == "Sm")
                    blind = tbxSmBlindLevel4.Text;
                else if (blindlevel == 4 && side == "Bg")
                    blind = tbxBgBlindLevel4.Text;
                else if (blindlevel == 5 && side == "Sm")
                    blind = tbxSmBlindLevel5.Text;
                else if (blindlevel == 5 && side == "Bg")
                    blind = tbxBgBlindLevel5.Text;
                else if (blindlevel == 6 && side == "Sm")
                    blind = tbxSmBlindLevel6.Text;
                else if (blindlevel == 6 && side == "Bg")
                    blind = tbxBgBlindLevel6.Text;
                else if (blindlevel == 7 && side == "Sm")
                    blind = tbxSmBlindLevel7.Text;
                else if (blindlevel == 7 && side == "Bg")
                    blind = tbxBgBlindLevel7.Text;
                else if (blindlevel == 8 && side == "Sm")
                    blind = tbxSmBlindLevel8.Text;
                else if (blindlevel == 8 && side == "Bg")
                    blind = tbxBgBlindLevel8.Text;
                else if (blindlevel == 9 && side == "Sm")
                    blind = tbxSmBlindLevel9.Text;
                else if (blindlevel == 9 && side == "Bg")
                    blind = tbxBgBlindLevel9.Text;
                else if (blindlevel == 10 && side == "Sm")
                    blind = tbxSmBlindLevel10.Text;
                else if (blindlevel == 10 && side == "Bg")
                    blind = tbxBgBlindLevel10.Text;
                else if (blindlevel == 11 && side == "Sm")
                    blind = tbxSmBlindLevel11.Text;
                else if (blindlevel == 11 && side == "Bg")
                    blind = tbxBgBlindLevel11.Text;
                else if (blindlevel == 12 && side == "Sm")
                    blind = tbxSmBlindLevel12.Text;
                else if (blindlevel == 12 && side == "Bg")
                    blind = tbxBgBlindLevel12.Text;
                else if (blindlevel == 13 && side == "Sm")
                    blind = tbxSmBlindLevel13.Text;
                else if (blindlevel == 13 && side == "Bg")
                    blind = tbxBgBlindLevel13.Text;
                else if (blindlevel == 14 && side == "Sm")
                    blind = tbxSmBlindLevel14.Text;
                else if (blindlevel == 14 && side == "Bg")
                    blind = tbxBgBlindLevel14.Text;
                else if (blindlevel == 15 && side == "Sm")
                    blind = tbxSmBlindLevel15.Text;
                else if (blindlevel == 15 && side == "Bg")
                    blind = tbxBgBlindLevel15.Text;
                else if (blindlevel == 16 && side == "Sm")
                    blind = tbxSmBlindLevel16.Text;
                else if (blindlevel == 16 && side == "Bg")
                    blind = tbxBgBlindLevel16.Text;
                else if (blindlevel == 17 && side == "Sm")
                    blind = tbxSmBlindLevel17.Text;
                else if (blindlevel == 17 && side == "Bg")
                    blind = tbxBgBlindLevel17.Text;
                else if (blindlevel == 18 && side == "Sm")
                    blind = tbxSmBlindLevel18.Text;
                else if (blindlevel == 18 && side == "Bg")
                    blind = tbxBgBlindLevel18.Text;
                else if (blindlevel == 19 && side == "Sm")
                    blind = tbxSmBlindLevel19.Text;
                else if (blindlevel == 19 && side == "Bg")
                    blind = tbxBgBlindLevel19.Text;
                else if (blindlevel == 20 && side == "Sm")
                    blind = tbxSmBlindLevel20.Text;
                else if (blindlevel == 20 && side == "Bg")
                    blind = tbxBgBlindLevel20.Text;

            return blind;
        }

        /// <summary>
        /// Redraws the four blind labels from the boxes as they are now, so edits to a level's
        /// boxes appear only when setBlind next runs: at a fresh start, at stop and at each level
        /// change. At level 3 the current labels read the level 3 boxes and the next labels read
        /// level 4; at level 20 the next labels are blank.
        /// </summary>
        private void setBlind()
        {
            lblSmBlind.Text = getBlind(blindlevel, "Sm");
            lblBgBlind.Text = getBlind(blindlevel, "Bg");
            
            // The next level is shown even past the max level. With max level 8, level 8 still
            // shows the level 9 boxes as next.
            lblNextSmblind.Text = getBlind(blindlevel + 1, "Sm");
            lblNextBgBlind.Text = getBlind(blindlevel + 1, "Bg");          
        }
           
        /// <summary>
        /// Back moves the pivot one item to the left from items 1 and 2 and cancels the navigation.
        /// On item 0 the event is left alone, so the page is left as usual.
        /// </summary>
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            
            
            // The item 1 check must come first. If the item 2 check ran first, a press on item 2
            // would move to item 1, and this check would then carry on to item 0 in the same
            // press.
            if ((this.PivotControl1.SelectedItem == PivotControl1.Items[1]))
            {
                this.PivotControl1.SelectedItem = PivotControl1.Items[0];
                e.Cancel = true;
            }

            if ((this.PivotControl1.SelectedItem == PivotControl1.Items[2]))
            {
                this.PivotControl1.SelectedItem = PivotControl1.Items[1];
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Acts only when the presets item, index 2, becomes selected. Switching to items 0 or 1
        /// does nothing here, including the switch to item 1 made by save, load and clear.
        /// </summary>
        private void PivotControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((this.PivotControl1.SelectedItem == PivotControl1.Items[2]))
            {
                // Resets check boxes, names, buttons and instruction text first. Names typed but
                // not saved are dropped each time the item is entered, and an empty name box below
                // means an unused slot.
                InitializePreset();
                if (settings.Contains("presetBlinds1"))
                {
                    // Shows the stored name of a used slot; the name box is the only slot status
                    // the user sees.
                    preset1Name.Text = settings["presetBlinds1"].ToString();
                }

                if (settings.Contains("presetBlinds2"))
                {
                    preset2Name.Text = settings["presetBlinds2"].ToString();
                }

                if (settings.Contains("presetBlinds3"))
                {
                    preset3Name.Text = settings["presetBlinds3"].ToString();
                }

                // Only the all-used and all-empty cases narrow the buttons: with every slot used
                // there is nothing to save into, and with none used there is nothing to load or
                // clear. Mixed cases, such as slots 1 and 2 used and slot 3 empty, keep all three
                // buttons enabled as InitializePreset left them.
                if (preset1Name.Text != "" && preset2Name.Text != "" && preset3Name.Text != "")
                {
                    btnPresetSave.IsEnabled = false;
                    btnPresetLoad.IsEnabled = true;
                    btnPresetClear.IsEnabled = true;
                }

                if (preset1Name.Text == "" && preset2Name.Text == "" && preset3Name.Text == "")
                {
                    btnPresetSave.IsEnabled = true;
                    btnPresetLoad.IsEnabled = false;
                    btnPresetClear.IsEnabled = false;
                }                
            }
        }

        /// <summary>
        /// Puts the presets item back into a neutral state without touching settings.
        /// PivotControl1_SelectionChanged calls it before reading the slots back in.
        /// </summary>
        private void InitializePreset()
        {
            chbxPreset1.IsChecked = false;
            chbxPreset2.IsChecked = false;
            chbxPreset3.IsChecked = false;
            preset1Name.Text = "";
            preset2Name.Text = "";
            preset3Name.Text = "";
            btnPresetSave.IsEnabled = true;
            btnPresetLoad.IsEnabled = true;
            btnPresetClear.IsEnabled = true;
            lblPresetsInstruct.Text = "Select a Save slot and action";
        }

        /// <summary>
        /// Shared GotFocus styling. Under the dark theme only the text turns black; otherwise both
        /// border and text turn white. In both cases the whole text is selected, so typing replaces
        /// the old value.
        /// </summary>
        private void OnGotFocus(TextBox sender)
        {
            if (isDark.Equals(Visibility.Visible))
            {
                sender.Foreground = new SolidColorBrush(Colors.Black);
                sender.SelectAll();
            }
            else
            {
                sender.BorderBrush = new SolidColorBrush(Colors.White);
                sender.Foreground = new SolidColorBrush(Colors.White);
                sender.SelectAll();
            }
        }       

        /// <summary>
        /// Restores white text only under the dark theme. Under the light theme nothing is reset,
        /// so the border and text set by OnGotFocus stay white after focus leaves.
        /// </summary>
        private void OnLostFocus(TextBox sender)
        {
            if (isDark.Equals(Visibility.Visible))
            {                
                sender.Foreground = new SolidColorBrush(Colors.White);                
            }
        }

        /// <summary>
        /// Each blind box has a GotFocus and a LostFocus handler that pass that box itself, not the
        /// sender, to the shared helpers. A new box needs its own pair wired in XAML.
        /// </summary>
        private void tbxSmBlindLevel1_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel1);
        }

        private void tbxSmBlindLevel1_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel1);
        }

        private void tbxBgBlindLevel1_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel1);
        }

        private void tbxBgBlindLevel1_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel1);
        }

        private void tbxSmBlindLevel2_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel2);
        }

        private void tbxSmBlindLevel2_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel2);
        }

        private void tbxBgBlindLevel2_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel2);
        }

        private void tbxBgBlindLevel2_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel2);
        }

        private void tbxSmBlindLevel3_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel3);
        }

        private void tbxSmBlindLevel3_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel3);
        }

        private void tbxBgBlindLevel3_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel3);
        }

        private void tbxBgBlindLevel3_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel3);
        }

        private void tbxSmBlindLevel4_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel4);
        }

        private void tbxSmBlindLevel4_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel4);
        }

        private void tbxBgBlindLevel4_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel4);
        }

        private void tbxBgBlindLevel4_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel4);
        }

        private void tbxSmBlindLevel5_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel5);
        }

        private void tbxSmBlindLevel5_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel5);
        }

        private void tbxBgBlindLevel5_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel5);
        }

        private void tbxBgBlindLevel5_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel5);
        }

        private void tbxSmBlindLevel6_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel6);
        }

        private void tbxSmBlindLevel6_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel6);
        }

        private void tbxBgBlindLevel6_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel6);
        }

        private void tbxBgBlindLevel6_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel6);
        }

        private void tbxSmBlindLevel7_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel7);
        }

        private void tbxSmBlindLevel7_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel7);
        }

        private void tbxBgBlindLevel7_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel7);
        }

        private void tbxBgBlindLevel7_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel7);
        }

        private void tbxSmBlindLevel8_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel8);
        }

        private void tbxSmBlindLevel8_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel8);
        }

        private void tbxBgBlindLevel8_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel8);
        }

        private void tbxBgBlindLevel8_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel8);
        }

        private void tbxSmBlindLevel9_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel9);
        }

        private void tbxSmBlindLevel9_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel9);
        }

        private void tbxBgBlindLevel9_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel9);
        }

        private void tbxBgBlindLevel9_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel9);
        }

        private void tbxSmBlindLevel10_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel10);
        }

        private void tbxSmBlindLevel10_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel10);
        }

        private void tbxBgBlindLevel10_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel10);
        }

        private void tbxBgBlindLevel10_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel10);
        }

        private void tbxSmBlindLevel11_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel11);
        }

        private void tbxSmBlindLevel11_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel11);
        }

        private void tbxBgBlindLevel11_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel11);
        }

        private void tbxBgBlindLevel11_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel11);
        }

        private void tbxSmBlindLevel12_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel12);
        }

        private void tbxSmBlindLevel12_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel12);
        }

        private void tbxBgBlindLevel12_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel12);
        }

        private void tbxBgBlindLevel12_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel12);
        }

        private void tbxSmBlindLevel13_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel13);
        }

        private void tbxSmBlindLevel13_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel13);
        }

        private void tbxBgBlindLevel13_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel13);
        }

        private void tbxBgBlindLevel13_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel13);
        }

        private void tbxSmBlindLevel14_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel14);
        }

        private void tbxSmBlindLevel14_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel14);
        }

        private void tbxBgBlindLevel14_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel14);
        }

        private void tbxBgBlindLevel14_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel14);
        }

        private void tbxSmBlindLevel15_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel15);
        }

        private void tbxSmBlindLevel15_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel15);
        }

        private void tbxBgBlindLevel15_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel15);
        }

        private void tbxBgBlindLevel15_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel15);
        }

        private void tbxSmBlindLevel16_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel16);
        }

        private void tbxSmBlindLevel16_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel16);
        }

        private void tbxBgBlindLevel16_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel16);
        }

        private void tbxBgBlindLevel16_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel16);
        }

        private void tbxSmBlindLevel17_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel17);
        }

        private void tbxSmBlindLevel17_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel17);
        }

        private void tbxBgBlindLevel17_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel17);
        }

        private void tbxBgBlindLevel17_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel17);
        }

        private void tbxSmBlindLevel18_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel18);
        }

        private void tbxSmBlindLevel18_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel18);
        }

        private void tbxBgBlindLevel18_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel18);
        }

        private void tbxBgBlindLevel18_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel18);
        }

        private void tbxSmBlindLevel19_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel19);
        }

        private void tbxSmBlindLevel19_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel19);
        }

        private void tbxBgBlindLevel19_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel19);
        }

        private void tbxBgBlindLevel19_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel19);
        }

        /// <summary>
        /// Level 20 is the last level with boxes, matching the upper bound in getBlind and in the
        /// preset keys.
        /// </summary>
        private void tbxSmBlindLevel20_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxSmBlindLevel20);
        }

        private void tbxSmBlindLevel20_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxSmBlindLevel20);
        }

        private void tbxBgBlindLevel20_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(tbxBgBlindLevel20);
        }

        private void tbxBgBlindLevel20_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(tbxBgBlindLevel20);
        }

        /// <summary>
        /// The three check boxes act as one choice: checking any of them clears the other two.
        /// Clearing raises Unchecked, not Checked, so these handlers do not call one another.
        /// Unchecking the chosen box leaves none selected, which save, load and clear each report.
        /// </summary>
        private void chbxPreset1_Checked(object sender, RoutedEventArgs e)
        {
            chbxPreset2.IsChecked = false;
            chbxPreset3.IsChecked = false;
        }

        private void chbxPreset2_Checked(object sender, RoutedEventArgs e)
        {
            chbxPreset1.IsChecked = false;
            chbxPreset3.IsChecked = false;
        }

        private void chbxPreset3_Checked(object sender, RoutedEventArgs e)
        {
            chbxPreset1.IsChecked = false;
            chbxPreset2.IsChecked = false;
        }

        /// <summary>
        /// Saves the form into the chosen slot only if that slot is unused and its name box is not
        /// empty. A used slot has to be cleared first, so a save never overwrites a slot.
        /// </summary>
        private void btnPresetSave_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a bool?, so == false does not hold for null. This message appears only
            // when all three boxes are plainly unchecked.
            if (chbxPreset1.IsChecked == false && chbxPreset2.IsChecked == false && chbxPreset3.IsChecked == false)
            {
                lblPresetsInstruct.Text = "Select a Save slot and add a name to continue";
            }
            else
            {
                // The three slot blocks run one after another, but because the check boxes are
                // kept exclusive, at most one of them finds its box checked and acts.
                if (chbxPreset1.IsChecked == true && settings.Contains("presetBlinds1"))
                {
                    lblPresetsInstruct.Text = "Save slot used, clear first";
                }
                else if (chbxPreset1.IsChecked == true && preset1Name.Text == "")
                {
                    lblPresetsInstruct.Text = "Enter a Name to save";
                }
                else if (chbxPreset1.IsChecked == true && preset1Name.Text != "")
                {
                    // Reached only when the name key is absent, so this adds all 44 keys from the
                    // current boxes. The block below then writes the same texts through the
                    // indexer, and its Contains check always succeeds.
                    InitializePreset1();
                    if (settings.Contains("presetBlinds1"))
                    {
                        // The indexer sets or replaces a value, unlike Add, so these writes would
                        // also succeed on keys that already exist.
                        settings["presetBlinds1"] = preset1Name.Text;
                        // Mins and Secs are stored as typed, including any leading zeros, and are
                        // parsed only when a start uses them after a load.
                        settings["presetBlinds1Mins"] = tbxBlindMins.Text;
                        settings["presetBlinds1Secs"] = tbxBlindSecs.Text;
                        settings["presetBlinds1MaxLevel"] = tbxMaxLevel.Text;
                        settings["presetBlinds1smBlindLevel1"] = tbxSmBlindLevel1.Text;
                        settings["presetBlinds1bgBlindLevel1"] = tbxBgBlindLevel1.Text;
                        settings["presetBlinds1smBlindLevel2"] = tbxSmBlindLevel2.Text;
                        settings["presetBlinds1bgBlindLevel2"] = tbxBgBlindLevel2.Text;
                        settings["presetBlinds1smBlindLevel3"] = tbxSmBlindLevel3.Text;
                        settings["presetBlinds1bgBlindLevel3"] = tbxBgBlindLevel3.Text;
                        settings["presetBlinds1smBlindLevel4"] = tbxSmBlindLevel4.Text;
                        settings["presetBlinds1bgBlindLevel4"] = tbxBgBlindLevel4.Text;
                        settings["presetBlinds1smBlindLevel5"] = tbxSmBlindLevel5.Text;
                        settings["presetBlinds1bgBlindLevel5"] = tbxBgBlindLevel5.Text;
                        settings["presetBlinds1smBlindLevel6"] = tbxSmBlindLevel6.Text;
                        settings["presetBlinds1bgBlindLevel6"] = tbxBgBlindLevel6.Text;
                        settings["presetBlinds1smBlindLevel7"] = tbxSmBlindLevel7.Text;
                        settings["presetBlinds1bgBlindLevel7"] = tbxBgBlindLevel7.Text;
                        settings["presetBlinds1smBlindLevel8"] = tbxSmBlindLevel8.Text;
                        settings["presetBlinds1bgBlindLevel8"] = tbxBgBlindLevel8.Text;
                        settings["presetBlinds1smBlindLevel9"] = tbxSmBlindLevel9.Text;
                        settings["presetBlinds1bgBlindLevel9"] = tbxBgBlindLevel9.Text;
                        settings["presetBlinds1smBlindLevel10"] = tbxSmBlindLevel10.Text;
                        settings["presetBlinds1bgBlindLevel10"] = tbxBgBlindLevel10.Text;
                        settings["presetBlinds1smBlindLevel11"] = tbxSmBlindLevel11.Text;
                        settings["presetBlinds1bgBlindLevel11"] = tbxBgBlindLevel11.Text;
                        settings["presetBlinds1smBlindLevel12"] = tbxSmBlindLevel12.Text;
                        settings["presetBlinds1bgBlindLevel12"] = tbxBgBlindLevel12.Text;
                        settings["presetBlinds1smBlindLevel13"] = tbxSmBlindLevel13.Text;
                        settings["presetBlinds1bgBlindLevel13"] = tbxBgBlindLevel13.Text;
                        settings["presetBlinds1smBlindLevel14"] = tbxSmBlindLevel14.Text;
                        settings["presetBlinds1bgBlindLevel14"] = tbxBgBlindLevel14.Text;
                        settings["presetBlinds1smBlindLevel15"] = tbxSmBlindLevel15.Text;
                        settings["presetBlinds1bgBlindLevel15"] = tbxBgBlindLevel15.Text;
                        settings["presetBlinds1smBlindLevel16"] = tbxSmBlindLevel16.Text;
                        settings["presetBlinds1bgBlindLevel16"] = tbxBgBlindLevel16.Text;
                        settings["presetBlinds1smBlindLevel17"] = tbxSmBlindLevel17.Text;
                        settings["presetBlinds1bgBlindLevel17"] = tbxBgBlindLevel17.Text;
                        settings["presetBlinds1smBlindLevel18"] = tbxSmBlindLevel18.Text;
                        settings["presetBlinds1bgBlindLevel18"] = tbxBgBlindLevel18.Text;
                        settings["presetBlinds1smBlindLevel19"] = tbxSmBlindLevel19.Text;
                        settings["presetBlinds1bgBlindLevel19"] = tbxBgBlindLevel19.Text;
                        settings["presetBlinds1smBlindLevel20"] = tbxSmBlindLevel20.Text;
                        settings["presetBlinds1bgBlindLevel20"] = tbxBgBlindLevel20.Text;
                        // Moving to item 1 leaves the presets item. When it is entered again,
                        // SelectionChanged reads the saved name back from settings.
                        PivotControl1.SelectedItem = PivotControl1.Items[1];
                    }
                }

                // Slot 2 follows the same rules as slot 1: a used slot is refused, an empty name
                // is refused, and otherwise the slot is created from the current boxes.
                if (chbxPreset2.IsChecked == true && settings.Contains("presetBlinds2"))
                {
                    lblPresetsInstruct.Text = "Save slot used, clear first";
                }
                else if (chbxPreset2.IsChecked == true && preset2Name.Text == "")
                {
                    lblPresetsInstruct.Text = "Enter a Name to save";
                }
                else if (chbxPreset2.IsChecked == true && preset2Name.Text != "")
                {
                    InitializePreset2();
                    if (settings.Contains("presetBlinds2"))
                    {
                        settings["presetBlinds2"] = preset2Name.Text;
                        settings["presetBlinds2Mins"] = tbxBlindMins.Text;
                        settings["presetBlinds2Secs"] = tbxBlindSecs.Text;
                        settings["presetBlinds2MaxLevel"] = tbxMaxLevel.Text;
                        settings["presetBlinds2smBlindLevel1"] = tbxSmBlindLevel1.Text;
                        settings["presetBlinds2bgBlindLevel1"] = tbxBgBlindLevel1.Text;
                        settings["presetBlinds2smBlindLevel2"] = tbxSmBlindLevel2.Text;
                        settings["presetBlinds2bgBlindLevel2"] = tbxBgBlindLevel2.Text;
                        settings["presetBlinds2smBlindLevel3"] = tbxSmBlindLevel3.Text;
                        settings["presetBlinds2bgBlindLevel3"] = tbxBgBlindLevel3.Text;
                        settings["presetBlinds2smBlindLevel4"] = tbxSmBlindLevel4.Text;
                        settings["presetBlinds2bgBlindLevel4"] = tbxBgBlindLevel4.Text;
                        settings["presetBlinds2smBlindLevel5"] = tbxSmBlindLevel5.Text;
                        settings["presetBlinds2bgBlindLevel5"] = tbxBgBlindLevel5.Text;
                        settings["presetBlinds2smBlindLevel6"] = tbxSmBlindLevel6.Text;
                        settings["presetBlinds2bgBlindLevel6"] = tbxBgBlindLevel6.Text;
                        settings["presetBlinds2smBlindLevel7"] = tbxSmBlindLevel7.Text;
                        settings["presetBlinds2bgBlindLevel7"] = tbxBgBlindLevel7.Text;
                        settings["presetBlinds2smBlindLevel8"] = tbxSmBlindLevel8.Text;
                        settings["presetBlinds2bgBlindLevel8"] = tbxBgBlindLevel8.Text;
                        settings["presetBlinds2smBlindLevel9"] = tbxSmBlindLevel9.Text;
                        settings["presetBlinds2bgBlindLevel9"] = tbxBgBlindLevel9.Text;
                        settings["presetBlinds2smBlindLevel10"] = tbxSmBlindLevel10.Text;
                        settings["presetBlinds2bgBlindLevel10"] = tbxBgBlindLevel10.Text;
                        settings["presetBlinds2smBlindLevel11"] = tbxSmBlindLevel11.Text;
                        settings["presetBlinds2bgBlindLevel11"] = tbxBgBlindLevel11.Text;
                        settings["presetBlinds2smBlindLevel12"] = tbxSmBlindLevel12.Text;
                        settings["presetBlinds2bgBlindLevel12"] = tbxBgBlindLevel12.Text;
                        settings["presetBlinds2smBlindLevel13"] = tbxSmBlindLevel13.Text;
                        settings["presetBlinds2bgBlindLevel13"] = tbxBgBlindLevel13.Text;
                        settings["presetBlinds2smBlindLevel14"] = tbxSmBlindLevel14.Text;
                        settings["presetBlinds2bgBlindLevel14"] = tbxBgBlindLevel14.Text;
                        settings["presetBlinds2smBlindLevel15"] = tbxSmBlindLevel15.Text;
                        settings["presetBlinds2bgBlindLevel15"] = tbxBgBlindLevel15.Text;
                        settings["presetBlinds2smBlindLevel16"] = tbxSmBlindLevel16.Text;
                        settings["presetBlinds2bgBlindLevel16"] = tbxBgBlindLevel16.Text;
                        settings["presetBlinds2smBlindLevel17"] = tbxSmBlindLevel17.Text;
                        settings["presetBlinds2bgBlindLevel17"] = tbxBgBlindLevel17.Text;
                        settings["presetBlinds2smBlindLevel18"] = tbxSmBlindLevel18.Text;
                        settings["presetBlinds2bgBlindLevel18"] = tbxBgBlindLevel18.Text;
                        settings["presetBlinds2smBlindLevel19"] = tbxSmBlindLevel19.Text;
                        settings["presetBlinds2bgBlindLevel19"] = tbxBgBlindLevel19.Text;
                        settings["presetBlinds2smBlindLevel20"] = tbxSmBlindLevel20.Text;
                        settings["presetBlinds2bgBlindLevel20"] = tbxBgBlindLevel20.Text;
                        PivotControl1.SelectedItem = PivotControl1.Items[1];
                    }
                }

                // Slot 3 follows the same rules under the presetBlinds3 prefix.
                if (chbxPreset3.IsChecked == true && settings.Contains("presetBlinds3"))
                {
                    lblPresetsInstruct.Text = "Save slot used, clear first";
                }
                else if (chbxPreset3.IsChecked == true && preset3Name.Text == "")
                {
                    lblPresetsInstruct.Text = "Enter a Name to save";
                }
                else if (chbxPreset3.IsChecked == true && preset3Name.Text != "")
                {
                    InitializePreset3();
                    if (settings.Contains("presetBlinds3"))
                    {
                        settings["presetBlinds3"] = preset3Name.Text;
                        settings["presetBlinds3Mins"] = tbxBlindMins.Text;
                        settings["presetBlinds3Secs"] = tbxBlindSecs.Text;
                        settings["presetBlinds3MaxLevel"] = tbxMaxLevel.Text;
                        settings["presetBlinds3smBlindLevel1"] = tbxSmBlindLevel1.Text;
                        settings["presetBlinds3bgBlindLevel1"] = tbxBgBlindLevel1.Text;
                        settings["presetBlinds3smBlindLevel2"] = tbxSmBlindLevel2.Text;
                        settings["presetBlinds3bgBlindLevel2"] = tbxBgBlindLevel2.Text;
                        settings["presetBlinds3smBlindLevel3"] = tbxSmBlindLevel3.Text;
                        settings["presetBlinds3bgBlindLevel3"] = tbxBgBlindLevel3.Text;
                        settings["presetBlinds3smBlindLevel4"] = tbxSmBlindLevel4.Text;
                        settings["presetBlinds3bgBlindLevel4"] = tbxBgBlindLevel4.Text;
                        settings["presetBlinds3smBlindLevel5"] = tbxSmBlindLevel5.Text;
                        settings["presetBlinds3bgBlindLevel5"] = tbxBgBlindLevel5.Text;
                        settings["presetBlinds3smBlindLevel6"] = tbxSmBlindLevel6.Text;
                        settings["presetBlinds3bgBlindLevel6"] = tbxBgBlindLevel6.Text;
                        settings["presetBlinds3smBlindLevel7"] = tbxSmBlindLevel7.Text;
                        settings["presetBlinds3bgBlindLevel7"] = tbxBgBlindLevel7.Text;
                        settings["presetBlinds3smBlindLevel8"] = tbxSmBlindLevel8.Text;
                        settings["presetBlinds3bgBlindLevel8"] = tbxBgBlindLevel8.Text;
                        settings["presetBlinds3smBlindLevel9"] = tbxSmBlindLevel9.Text;
                        settings["presetBlinds3bgBlindLevel9"] = tbxBgBlindLevel9.Text;
                        settings["presetBlinds3smBlindLevel10"] = tbxSmBlindLevel10.Text;
                        settings["presetBlinds3bgBlindLevel10"] = tbxBgBlindLevel10.Text;
                        settings["presetBlinds3smBlindLevel11"] = tbxSmBlindLevel11.Text;
                        settings["presetBlinds3bgBlindLevel11"] = tbxBgBlindLevel11.Text;
                        settings["presetBlinds3smBlindLevel12"] = tbxSmBlindLevel12.Text;
                        settings["presetBlinds3bgBlindLevel12"] = tbxBgBlindLevel12.Text;
                        settings["presetBlinds3smBlindLevel13"] = tbxSmBlindLevel13.Text;
                        settings["presetBlinds3bgBlindLevel13"] = tbxBgBlindLevel13.Text;
                        settings["presetBlinds3smBlindLevel14"] = tbxSmBlindLevel14.Text;
                        settings["presetBlinds3bgBlindLevel14"] = tbxBgBlindLevel14.Text;
                        settings["presetBlinds3smBlindLevel15"] = tbxSmBlindLevel15.Text;
                        settings["presetBlinds3bgBlindLevel15"] = tbxBgBlindLevel15.Text;
                        settings["presetBlinds3smBlindLevel16"] = tbxSmBlindLevel16.Text;
                        settings["presetBlinds3bgBlindLevel16"] = tbxBgBlindLevel16.Text;
                        settings["presetBlinds3smBlindLevel17"] = tbxSmBlindLevel17.Text;
                        settings["presetBlinds3bgBlindLevel17"] = tbxBgBlindLevel17.Text;
                        settings["presetBlinds3smBlindLevel18"] = tbxSmBlindLevel18.Text;
                        settings["presetBlinds3bgBlindLevel18"] = tbxBgBlindLevel18.Text;
                        settings["presetBlinds3smBlindLevel19"] = tbxSmBlindLevel19.Text;
                        settings["presetBlinds3bgBlindLevel19"] = tbxBgBlindLevel19.Text;
                        settings["presetBlinds3smBlindLevel20"] = tbxSmBlindLevel20.Text;
                        settings["presetBlinds3bgBlindLevel20"] = tbxBgBlindLevel20.Text;
                        PivotControl1.SelectedItem = PivotControl1.Items[1];
                    }
                }
            }
        }

        /// <summary>
        /// Copies a used slot's stored values into the settings boxes and switches to item 1. The
        /// running clock fields are not touched. A loaded length applies at the next fresh start or
        /// level change, the max level at the next tick, and the loaded blinds when setBlind next
        /// runs.
        /// </summary>
        private void btnPresetLoad_Click(object sender, RoutedEventArgs e)
        {
            // Same nullable check as in save; with no slot chosen, nothing is loaded.
            if (chbxPreset1.IsChecked == false && chbxPreset2.IsChecked == false && chbxPreset3.IsChecked == false)
            {
                lblPresetsInstruct.Text = "Select a Save slot and then an action to continue";
            }
            else
            {
                // Each slot has its own else, so the blocks of slots that were not chosen also set
                // the instruction text. After a slot 1 load, the slot 2 and 3 blocks still write
                // the select message. InitializePreset replaces that text when the presets item is
                // entered again.
                if (chbxPreset1.IsChecked == true && settings.Contains("presetBlinds1"))
                {
                    // Values are read with as string because save stores only TextBox text under
                    // these keys. The name key is not copied, since the name box already shows it.
                    tbxBlindMins.Text = settings["presetBlinds1Mins"] as string;
                    tbxBlindSecs.Text = settings["presetBlinds1Secs"] as string;
                    tbxMaxLevel.Text = settings["presetBlinds1MaxLevel"] as string;
                    tbxSmBlindLevel1.Text = settings["presetBlinds1smBlindLevel1"] as string;
                    tbxBgBlindLevel1.Text = settings["presetBlinds1bgBlindLevel1"] as string;
                    tbxSmBlindLevel2.Text = settings["presetBlinds1smBlindLevel2"] as string;
                    tbxBgBlindLevel2.Text = settings["presetBlinds1bgBlindLevel2"] as string;
                    tbxSmBlindLevel3.Text = settings["presetBlinds1smBlindLevel3"] as string;
                    tbxBgBlindLevel3.Text = settings["presetBlinds1bgBlindLevel3"] as string;
                    tbxSmBlindLevel4.Text = settings["presetBlinds1smBlindLevel4"] as string;
                    tbxBgBlindLevel4.Text = settings["presetBlinds1bgBlindLevel4"] as string;
                    tbxSmBlindLevel5.Text = settings["presetBlinds1smBlindLevel5"] as string;
                    tbxBgBlindLevel5.Text = settings["presetBlinds1bgBlindLevel5"] as string;
                    tbxSmBlindLevel6.Text = settings["presetBlinds1smBlindLevel6"] as string;
                    tbxBgBlindLevel6.Text = settings["presetBlinds1bgBlindLevel6"] as string;
                    tbxSmBlindLevel7.Text = settings["presetBlinds1smBlindLevel7"] as string;
                    tbxBgBlindLevel7.Text = settings["presetBlinds1bgBlindLevel7"] as string;
                    tbxSmBlindLevel8.Text = settings["presetBlinds1smBlindLevel8"] as string;
                    tbxBgBlindLevel8.Text = settings["presetBlinds1bgBlindLevel8"] as string;
                    tbxSmBlindLevel9.Text = settings["presetBlinds1smBlindLevel9"] as string;
                    tbxBgBlindLevel9.Text = settings["presetBlinds1bgBlindLevel9"] as string;
                    tbxSmBlindLevel10.Text = settings["presetBlinds1smBlindLevel10"] as string;
                    tbxBgBlindLevel10.Text = settings["presetBlinds1bgBlindLevel10"] as string;
                    tbxSmBlindLevel11.Text = settings["presetBlinds1smBlindLevel11"] as string;
                    tbxBgBlindLevel11.Text = settings["presetBlinds1bgBlindLevel11"] as string;
                    tbxSmBlindLevel12.Text = settings["presetBlinds1smBlindLevel12"] as string;
                    tbxBgBlindLevel12.Text = settings["presetBlinds1bgBlindLevel12"] as string;
                    tbxSmBlindLevel13.Text = settings["presetBlinds1smBlindLevel13"] as string;
                    tbxBgBlindLevel13.Text = settings["presetBlinds1bgBlindLevel13"] as string;
                    tbxSmBlindLevel14.Text = settings["presetBlinds1smBlindLevel14"] as string;
                    tbxBgBlindLevel14.Text = settings["presetBlinds1bgBlindLevel14"] as string;
                    tbxSmBlindLevel15.Text = settings["presetBlinds1smBlindLevel15"] as string;
                    tbxBgBlindLevel15.Text = settings["presetBlinds1bgBlindLevel15"] as string;
                    tbxSmBlindLevel16.Text = settings["presetBlinds1smBlindLevel16"] as string;
                    tbxBgBlindLevel16.Text = settings["presetBlinds1bgBlindLevel16"] as string;
                    tbxSmBlindLevel17.Text = settings["presetBlinds1smBlindLevel17"] as string;
                    tbxBgBlindLevel17.Text = settings["presetBlinds1bgBlindLevel17"] as string;
                    tbxSmBlindLevel18.Text = settings["presetBlinds1smBlindLevel18"] as string;
                    tbxBgBlindLevel18.Text = settings["presetBlinds1bgBlindLevel18"] as string;
                    tbxSmBlindLevel19.Text = settings["presetBlinds1smBlindLevel19"] as string;
                    tbxBgBlindLevel19.Text = settings["presetBlinds1bgBlindLevel19"] as string;
                    tbxSmBlindLevel20.Text = settings["presetBlinds1smBlindLevel20"] as string;
                    tbxBgBlindLevel20.Text = settings["presetBlinds1bgBlindLevel20"] as string;
                    PivotControl1.SelectedItem = PivotControl1.Items[1];
                }
                else
                {
                    lblPresetsInstruct.Text = "Select a used Save Slot";
                }

                // Slot 2 load copies the same 43 values under the presetBlinds2 prefix.
                if (chbxPreset2.IsChecked == true && settings.Contains("presetBlinds2"))
                {
                    tbxBlindMins.Text = settings["presetBlinds2Mins"] as string;
                    tbxBlindSecs.Text = settings["presetBlinds2Secs"] as string;
                    tbxMaxLevel.Text = settings["presetBlinds2MaxLevel"] as string;
                    tbxSmBlindLevel1.Text = settings["presetBlinds2smBlindLevel1"] as string;
                    tbxBgBlindLevel1.Text = settings["presetBlinds2bgBlindLevel1"] as string;
                    tbxSmBlindLevel2.Text = settings["presetBlinds2smBlindLevel2"] as string;
                    tbxBgBlindLevel2.Text = settings["presetBlinds2bgBlindLevel2"] as string;
                    tbxSmBlindLevel3.Text = settings["presetBlinds2smBlindLevel3"] as string;
                    tbxBgBlindLevel3.Text = settings["presetBlinds2bgBlindLevel3"] as string;
                    tbxSmBlindLevel4.Text = settings["presetBlinds2smBlindLevel4"] as string;
                    tbxBgBlindLevel4.Text = settings["presetBlinds2bgBlindLevel4"] as string;
                    tbxSmBlindLevel5.Text = settings["presetBlinds2smBlindLevel5"] as string;
                    tbxBgBlindLevel5.Text = settings["presetBlinds2bgBlindLevel5"] as string;
                    tbxSmBlindLevel6.Text = settings["presetBlinds2smBlindLevel6"] as string;
                    tbxBgBlindLevel6.Text = settings["presetBlinds2bgBlindLevel6"] as string;
                    tbxSmBlindLevel7.Text = settings["presetBlinds2smBlindLevel7"] as string;
                    tbxBgBlindLevel7.Text = settings["presetBlinds2bgBlindLevel7"] as string;
                    tbxSmBlindLevel8.Text = settings["presetBlinds2smBlindLevel8"] as string;
                    tbxBgBlindLevel8.Text = settings["presetBlinds2bgBlindLevel8"] as string;
                    tbxSmBlindLevel9.Text = settings["presetBlinds2smBlindLevel9"] as string;
                    tbxBgBlindLevel9.Text = settings["presetBlinds2bgBlindLevel9"] as string;
                    tbxSmBlindLevel10.Text = settings["presetBlinds2smBlindLevel10"] as string;
                    tbxBgBlindLevel10.Text = settings["presetBlinds2bgBlindLevel10"] as string;
                    tbxSmBlindLevel11.Text = settings["presetBlinds2smBlindLevel11"] as string;
                    tbxBgBlindLevel11.Text = settings["presetBlinds2bgBlindLevel11"] as string;
                    tbxSmBlindLevel12.Text = settings["presetBlinds2smBlindLevel12"] as string;
                    tbxBgBlindLevel12.Text = settings["presetBlinds2bgBlindLevel12"] as string;
                    tbxSmBlindLevel13.Text = settings["presetBlinds2smBlindLevel13"] as string;
                    tbxBgBlindLevel13.Text = settings["presetBlinds2bgBlindLevel13"] as string;
                    tbxSmBlindLevel14.Text = settings["presetBlinds2smBlindLevel14"] as string;
                    tbxBgBlindLevel14.Text = settings["presetBlinds2bgBlindLevel14"] as string;
                    tbxSmBlindLevel15.Text = settings["presetBlinds2smBlindLevel15"] as string;
                    tbxBgBlindLevel15.Text = settings["presetBlinds2bgBlindLevel15"] as string;
                    tbxSmBlindLevel16.Text = settings["presetBlinds2smBlindLevel16"] as string;
                    tbxBgBlindLevel16.Text = settings["presetBlinds2bgBlindLevel16"] as string;
                    tbxSmBlindLevel17.Text = settings["presetBlinds2smBlindLevel17"] as string;
                    tbxBgBlindLevel17.Text = settings["presetBlinds2bgBlindLevel17"] as string;
                    tbxSmBlindLevel18.Text = settings["presetBlinds2smBlindLevel18"] as string;
                    tbxBgBlindLevel18.Text = settings["presetBlinds2bgBlindLevel18"] as string;
                    tbxSmBlindLevel19.Text = settings["presetBlinds2smBlindLevel19"] as string;
                    tbxBgBlindLevel19.Text = settings["presetBlinds2bgBlindLevel19"] as string;
                    tbxSmBlindLevel20.Text = settings["presetBlinds2smBlindLevel20"] as string;
                    tbxBgBlindLevel20.Text = settings["presetBlinds2bgBlindLevel20"] as string;
                    PivotControl1.SelectedItem = PivotControl1.Items[1];
                }
                else
                {
                    lblPresetsInstruct.Text = "Select a used Save Slot";
                }

                // Slot 3 load, same copying. A load writes nothing to settings, so the boxes can
                // be edited afterwards without changing the stored slot.
                if (chbxPreset3.IsChecked == true && settings.Contains("presetBlinds3"))
                {
                    tbxBlindMins.Text = settings["presetBlinds3Mins"] as string;
                    tbxBlindSecs.Text = settings["presetBlinds3Secs"] as string;
                    tbxMaxLevel.Text = settings["presetBlinds3MaxLevel"] as string;
                    tbxSmBlindLevel1.Text = settings["presetBlinds3smBlindLevel1"] as string;
                    tbxBgBlindLevel1.Text = settings["presetBlinds3bgBlindLevel1"] as string;
                    tbxSmBlindLevel2.Text = settings["presetBlinds3smBlindLevel2"] as string;
                    tbxBgBlindLevel2.Text = settings["presetBlinds3bgBlindLevel2"] as string;
                    tbxSmBlindLevel3.Text = settings["presetBlinds3smBlindLevel3"] as string;
                    tbxBgBlindLevel3.Text = settings["presetBlinds3bgBlindLevel3"] as string;
                    tbxSmBlindLevel4.Text = settings["presetBlinds3smBlindLevel4"] as string;
                    tbxBgBlindLevel4.Text = settings["presetBlinds3bgBlindLevel4"] as string;
                    tbxSmBlindLevel5.Text = settings["presetBlinds3smBlindLevel5"] as string;
                    tbxBgBlindLevel5.Text = settings["presetBlinds3bgBlindLevel5"] as string;
                    tbxSmBlindLevel6.Text = settings["presetBlinds3smBlindLevel6"] as string;
                    tbxBgBlindLevel6.Text = settings["presetBlinds3bgBlindLevel6"] as string;
                    tbxSmBlindLevel7.Text = settings["presetBlinds3smBlindLevel7"] as string;
                    tbxBgBlindLevel7.Text = settings["presetBlinds3bgBlindLevel7"] as string;
                    tbxSmBlindLevel8.Text = settings["presetBlinds3smBlindLevel8"] as string;
                    tbxBgBlindLevel8.Text = settings["presetBlinds3bgBlindLevel8"] as string;
                    tbxSmBlindLevel9.Text = settings["presetBlinds3smBlindLevel9"] as string;
                    tbxBgBlindLevel9.Text = settings["presetBlinds3bgBlindLevel9"] as string;
                    tbxSmBlindLevel10.Text = settings["presetBlinds3smBlindLevel10"] as string;
                    tbxBgBlindLevel10.Text = settings["presetBlinds3bgBlindLevel10"] as string;
                    tbxSmBlindLevel11.Text = settings["presetBlinds3smBlindLevel11"] as string;
                    tbxBgBlindLevel11.Text = settings["presetBlinds3bgBlindLevel11"] as string;
                    tbxSmBlindLevel12.Text = settings["presetBlinds3smBlindLevel12"] as string;
                    tbxBgBlindLevel12.Text = settings["presetBlinds3bgBlindLevel12"] as string;
                    tbxSmBlindLevel13.Text = settings["presetBlinds3smBlindLevel13"] as string;
                    tbxBgBlindLevel13.Text = settings["presetBlinds3bgBlindLevel13"] as string;
                    tbxSmBlindLevel14.Text = settings["presetBlinds3smBlindLevel14"] as string;
                    tbxBgBlindLevel14.Text = settings["presetBlinds3bgBlindLevel14"] as string;
                    tbxSmBlindLevel15.Text = settings["presetBlinds3smBlindLevel15"] as string;
                    tbxBgBlindLevel15.Text = settings["presetBlinds3bgBlindLevel15"] as string;
                    tbxSmBlindLevel16.Text = settings["presetBlinds3smBlindLevel16"] as string;
                    tbxBgBlindLevel16.Text = settings["presetBlinds3bgBlindLevel16"] as string;
                    tbxSmBlindLevel17.Text = settings["presetBlinds3smBlindLevel17"] as string;
                    tbxBgBlindLevel17.Text = settings["presetBlinds3bgBlindLevel17"] as string;
                    tbxSmBlindLevel18.Text = settings["presetBlinds3smBlindLevel18"] as string;
                    tbxBgBlindLevel18.Text = settings["presetBlinds3bgBlindLevel18"] as string;
                    tbxSmBlindLevel19.Text = settings["presetBlinds3smBlindLevel19"] as string;
                    tbxBgBlindLevel19.Text = settings["presetBlinds3bgBlindLevel19"] as string;
                    tbxSmBlindLevel20.Text = settings["presetBlinds3smBlindLevel20"] as string;
                    tbxBgBlindLevel20.Text = settings["presetBlinds3bgBlindLevel20"] as string;
                    PivotControl1.SelectedItem = PivotControl1.Items[1];
                }
                else
                {
                    lblPresetsInstruct.Text = "Select a used Save Slot";
                }
            }
        }

        /// <summary>
        /// Removes every key of the chosen used slot, empties its name box, unchecks it and
        /// switches to item 1; the cleared slot can then be saved into again.
        /// </summary>
        private void btnPresetClear_Click(object sender, RoutedEventArgs e)
        {
            if (chbxPreset1.IsChecked == false && chbxPreset2.IsChecked == false && chbxPreset3.IsChecked == false)
            {
                lblPresetsInstruct.Text = "Select a Save slot and then an action to continue";
            }
            else
            {
                // The name key is removed together with the other 43, which keeps the rule that
                // the name key alone tells whether a slot is in use.
                if (chbxPreset1.IsChecked == true && settings.Contains("presetBlinds1"))
                {
                    settings.Remove("presetBlinds1");
                    // IsolatedStorageSettings.Remove returns false for a missing key instead of
                    // throwing, so a slot with some keys absent is still cleared as far as its
                    // keys exist.
                    settings.Remove("presetBlinds1Mins");
                    settings.Remove("presetBlinds1Secs");
                    settings.Remove("presetBlinds1MaxLevel");
                    settings.Remove("presetBlinds1smBlindLevel1");
                    settings.Remove("presetBlinds1bgBlindLevel1");
                    settings.Remove("presetBlinds1smBlindLevel2");
                    settings.Remove("presetBlinds1bgBlindLevel2");
                    settings.Remove("presetBlinds1smBlindLevel3");
                    settings.Remove("presetBlinds1bgBlindLevel3");
                    settings.Remove("presetBlinds1smBlindLevel4");
                    settings.Remove("presetBlinds1bgBlindLevel4");
                    settings.Remove("presetBlinds1smBlindLevel5");                    
                    settings.Remove("presetBlinds1bgBlindLevel5");                   
                    settings.Remove("presetBlinds1smBlindLevel6");                    
                    settings.Remove("presetBlinds1bgBlindLevel6");                   
                    settings.Remove("presetBlinds1smBlindLevel7");                    
                    settings.Remove("presetBlinds1bgBlindLevel7");                    
                    settings.Remove("presetBlinds1smBlindLevel8");                    
                    settings.Remove("presetBlinds1bgBlindLevel8");                    
                    settings.Remove("presetBlinds1smBlindLevel9");                    
                    settings.Remove("presetBlinds1bgBlindLevel9");                   
                    settings.Remove("presetBlinds1smBlindLevel10");                    
                    settings.Remove("presetBlinds1bgBlindLevel10");                    
                    settings.Remove("presetBlinds1smBlindLevel11");                    
                    settings.Remove("presetBlinds1bgBlindLevel11");                   
                    settings.Remove("presetBlinds1smBlindLevel12");                    
                    settings.Remove("presetBlinds1bgBlindLevel12");                    
                    settings.Remove("presetBlinds1smBlindLevel13");                    
                    settings.Remove("presetBlinds1bgBlindLevel13");                   
                    settings.Remove("presetBlinds1smBlindLevel14");                    
                    settings.Remove("presetBlinds1bgBlindLevel14");                    
                    settings.Remove("presetBlinds1smBlindLevel15");                    
                    settings.Remove("presetBlinds1bgBlindLevel15");                   
                    settings.Remove("presetBlinds1smBlindLevel16");                    
                    settings.Remove("presetBlinds1bgBlindLevel16");                    
                    settings.Remove("presetBlinds1smBlindLevel17");                    
                    settings.Remove("presetBlinds1bgBlindLevel17");                   
                    settings.Remove("presetBlinds1smBlindLevel18");                    
                    settings.Remove("presetBlinds1bgBlindLevel18");                    
                    settings.Remove("presetBlinds1smBlindLevel19");                    
                    settings.Remove("presetBlinds1bgBlindLevel19");                   
                    settings.Remove("presetBlinds1smBlindLevel20");                    
                    settings.Remove("presetBlinds1bgBlindLevel20");
                    preset1Name.Text = "";
                    // Unchecking the box means that a second clear press on this slot reports that
                    // no slot is selected.
                    chbxPreset1.IsChecked = false;
                    PivotControl1.SelectedItem = PivotControl1.Items[1];
                }
                else
                {
                    lblPresetsInstruct.Text = "Select a used Save Slot";
                }

                // Slot 2 clear removes the same 44 keys under the presetBlinds2 prefix.
                if (chbxPreset2.IsChecked == true && settings.Contains("presetBlinds2"))
                {
                    settings.Remove("presetBlinds2");
                    settings.Remove("presetBlinds2Mins");
                    settings.Remove("presetBlinds2Secs");
                    settings.Remove("presetBlinds2MaxLevel");
                    settings.Remove("presetBlinds2smBlindLevel1");
                    settings.Remove("presetBlinds2bgBlindLevel1");
                    settings.Remove("presetBlinds2smBlindLevel2");
                    settings.Remove("presetBlinds2bgBlindLevel2");
                    settings.Remove("presetBlinds2smBlindLevel3");
                    settings.Remove("presetBlinds2bgBlindLevel3");
                    settings.Remove("presetBlinds2smBlindLevel4");
                    settings.Remove("presetBlinds2bgBlindLevel4");
                    settings.Remove("presetBlinds2smBlindLevel5");
                    settings.Remove("presetBlinds2bgBlindLevel5");
                    settings.Remove("presetBlinds2smBlindLevel6");
                    settings.Remove("presetBlinds2bgBlindLevel6");
                    settings.Remove("presetBlinds2smBlindLevel7");
                    settings.Remove("presetBlinds2bgBlindLevel7");
                    settings.Remove("presetBlinds2smBlindLevel8");
                    settings.Remove("presetBlinds2bgBlindLevel8");
                    settings.Remove("presetBlinds2smBlindLevel9");
                    settings.Remove("presetBlinds2bgBlindLevel9");
                    settings.Remove("presetBlinds2smBlindLevel10");
                    settings.Remove("presetBlinds2bgBlindLevel10");
                    settings.Remove("presetBlinds2smBlindLevel11");
                    settings.Remove("presetBlinds2bgBlindLevel11");
                    settings.Remove("presetBlinds2smBlindLevel12");
                    settings.Remove("presetBlinds2bgBlindLevel12");
                    settings.Remove("presetBlinds2smBlindLevel13");
                    settings.Remove("presetBlinds2bgBlindLevel13");
                    settings.Remove("presetBlinds2smBlindLevel14");
                    settings.Remove("presetBlinds2bgBlindLevel14");
                    settings.Remove("presetBlinds2smBlindLevel15");
                    settings.Remove("presetBlinds2bgBlindLevel15");
                    settings.Remove("presetBlinds2smBlindLevel16");
                    settings.Remove("presetBlinds2bgBlindLevel16");
                    settings.Remove("presetBlinds2smBlindLevel17");
                    settings.Remove("presetBlinds2bgBlindLevel17");
                    settings.Remove("presetBlinds2smBlindLevel18");
                    settings.Remove("presetBlinds2bgBlindLevel18");
                    settings.Remove("presetBlinds2smBlindLevel19");
                    settings.Remove("presetBlinds2bgBlindLevel19");
                    settings.Remove("presetBlinds2smBlindLevel20");
                    settings.Remove("presetBlinds2bgBlindLevel20");
                    preset2Name.Text = "";
                    chbxPreset2.IsChecked = false;
                    PivotControl1.SelectedItem = PivotControl1.Items[1];
                }
                else
                {
                    lblPresetsInstruct.Text = "Select a used Save Slot";
                }

                // Slot 3 clear removes the same 44 keys under the presetBlinds3 prefix.
                if (chbxPreset3.IsChecked == true && settings.Contains("presetBlinds3"))
                {
                    settings.Remove("presetBlinds3");
                    settings.Remove("presetBlinds3Mins");
                    settings.Remove("presetBlinds3Secs");
                    settings.Remove("presetBlinds3MaxLevel");
                    settings.Remove("presetBlinds3smBlindLevel1");
                    settings.Remove("presetBlinds3bgBlindLevel1");
                    settings.Remove("presetBlinds3smBlindLevel2");
                    settings.Remove("presetBlinds3bgBlindLevel2");
                    settings.Remove("presetBlinds3smBlindLevel3");
                    settings.Remove("presetBlinds3bgBlindLevel3");
                    settings.Remove("presetBlinds3smBlindLevel4");
                    settings.Remove("presetBlinds3bgBlindLevel4");
                    settings.Remove("presetBlinds3smBlindLevel5");
                    settings.Remove("presetBlinds3bgBlindLevel5");
                    settings.Remove("presetBlinds3smBlindLevel6");
                    settings.Remove("presetBlinds3bgBlindLevel6");
                    settings.Remove("presetBlinds3smBlindLevel7");
                    settings.Remove("presetBlinds3bgBlindLevel7");
                    settings.Remove("presetBlinds3smBlindLevel8");
                    settings.Remove("presetBlinds3bgBlindLevel8");
                    settings.Remove("presetBlinds3smBlindLevel9");
                    settings.Remove("presetBlinds3bgBlindLevel9");
                    settings.Remove("presetBlinds3smBlindLevel10");
                    settings.Remove("presetBlinds3bgBlindLevel10");
                    settings.Remove("presetBlinds3smBlindLevel11");
                    settings.Remove("presetBlinds3bgBlindLevel11");
                    settings.Remove("presetBlinds3smBlindLevel12");
                    settings.Remove("presetBlinds3bgBlindLevel12");
                    settings.Remove("presetBlinds3smBlindLevel13");
                    settings.Remove("presetBlinds3bgBlindLevel13");
                    settings.Remove("presetBlinds3smBlindLevel14");
                    settings.Remove("presetBlinds3bgBlindLevel14");
                    settings.Remove("presetBlinds3smBlindLevel15");
                    settings.Remove("presetBlinds3bgBlindLevel15");
                    settings.Remove("presetBlinds3smBlindLevel16");
                    settings.Remove("presetBlinds3bgBlindLevel16");
                    settings.Remove("presetBlinds3smBlindLevel17");
                    settings.Remove("presetBlinds3bgBlindLevel17");
                    settings.Remove("presetBlinds3smBlindLevel18");
                    settings.Remove("presetBlinds3bgBlindLevel18");
                    settings.Remove("presetBlinds3smBlindLevel19");
                    settings.Remove("presetBlinds3bgBlindLevel19");
                    settings.Remove("presetBlinds3smBlindLevel20");
                    settings.Remove("presetBlinds3bgBlindLevel20");
                    preset3Name.Text = "";
                    chbxPreset3.IsChecked = false;
                    PivotControl1.SelectedItem = PivotControl1.Items[1];
                }
                else
                {
                    lblPresetsInstruct.Text = "Select a used Save Slot";
                }
            }                        
        }

        /// <summary>
        /// The three preset name boxes use the same focus styling as the blind boxes, so a focused
        /// name box also has its text fully selected.
        /// </summary>
        private void preset1Name_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(preset1Name);
        }

        private void preset1Name_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(preset1Name);
        }

        private void preset2Name_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(preset2Name);
        }

        private void preset2Name_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(preset2Name);
        }

        private void preset3Name_GotFocus(object sender, RoutedEventArgs e)
        {
            OnGotFocus(preset3Name);
        }

        private void preset3Name_LostFocus(object sender, RoutedEventArgs e)
        {
            OnLostFocus(preset3Name);
        }
    }
}
