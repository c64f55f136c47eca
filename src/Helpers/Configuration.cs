/*
 * Holds the persisted settings and round-trips them through a file using DataContractSerializer.
 * Initialize sets defaults from the current theme and the primary screen, and SaveConfiguration
 * writes every [DataMember] field, private ones included. LoadConfiguration reads the fields back,
 * then repairs and applies them in a fixed order: it finalizes shortcuts, rechecks the licence,
 * forces unlicensed defaults, pushes the image size and theme to their static owners, restores
 * placement and bumps the activation counter. Fields without [DataMember], such as the buy-button
 * flag, are not stored and are recomputed on each load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using WinAppLauncher.Diagnostics;
using WinAppLauncher.Themes;

namespace WinAppLauncher.Helpers
{
    [DataContract]
    public class Configuration
    {
        /// <summary>
        /// DataContractSerializer does not run this constructor or the field initializers when it
        /// deserializes. So these defaults apply only to new configurations, and members absent
        /// from a loaded file keep their type defaults (null or zero).
        /// </summary>
        public Configuration()
        {
            Initialize();
        }

        /// <summary>
        /// Resets everything to defaults and can also be called on an existing instance. The hot
        /// key becomes F4 with no modifier, and the theme name is copied from whichever theme
        /// ThemeManager has active.
        /// </summary>
        public void Initialize()
        {
            m_shortcuts = new List<ShortcutBase>();
            m_nShortcutImageSize = 32;
            m_eHotKeyModifier = eModifierKey.None;
            m_eHotKey = Keys.F4;
            ActiveThemeName = ThemeManager.ActiveThemeName;

            // Default placement info to the primary screen.
            Screen screen = Screen.PrimaryScreen;
            PlacementInfo = new PlacementInfo
            {
                ScreenDeviceName = screen.DeviceName,
                ScreenWorkingArea = screen.WorkingArea,
                ScreenHotSpotLocation = PlacementInfo.eHotSpotLocation.eTopLeft
            };
        }

        /// <summary>
        /// Returns true only when both the serialization and the final Close succeed; any exception
        /// is traced, not thrown. FileMode.Create replaces an existing file.
        /// </summary>
        public bool SaveConfiguration(string sFilename)
        {
            bool bConfigurationSaved = false;

            FileStream fileStream = null;
            try
            {
                fileStream = new FileStream(sFilename, FileMode.Create);
                var serializer = new DataContractSerializer(typeof(Configuration));
                serializer.WriteObject(fileStream, this);
                bConfigurationSaved = true;
            }
            catch (Exception exc)
            {
                CTrace.TraceException(exc.StackTrace, exc.Message, string.Empty);
            }
            finally
            {
                // Close flushes and runs whether or not the write succeeded. It releases the handle
                // even when its flush fails, as on a full disk, and that failure fails the save.
                if (fileStream != null)
                {
                    try
                    {
                        fileStream.Close();
                    }
                    catch (Exception exc)
                    {
                        CTrace.TraceException(exc.StackTrace, exc.Message, string.Empty);
                        bConfigurationSaved = false;
                    }
                }
            }
            return bConfigurationSaved;
        }

        /// <summary>
        /// Returns null after tracing any exception, for example a missing or malformed file, so
        /// callers must treat null as no usable configuration. primaryScreen is used only to
        /// rebuild missing or stale placement.
        /// </summary>
        public static Configuration LoadConfiguration(string sFilename, Screen primaryScreen)
        {
            Configuration configuration = null;
            FileStream fileStream = null;
            try
            {
                fileStream = new FileStream(sFilename, FileMode.Open);

                var serializer = new DataContractSerializer(typeof(Configuration));
                configuration = (Configuration)serializer.ReadObject(fileStream);

                // FinalizeObject runs on each shortcut because deserialization skips the
                // shortcuts' constructors.
                foreach (ShortcutBase shortcut in configuration.Shortcuts)
                {
                    shortcut.FinalizeObject();
                }

                // A pair is checked only when both parts are present. A failed check blanks both,
                // so IsLicensed, which only tests for non-empty strings, becomes false in the next
                // step.
                if (!string.IsNullOrEmpty(configuration.Licensee) &&
                    !string.IsNullOrEmpty(configuration.LicenseKey))
                {
                    var keyDecoder = new KeyDecoder();
                    if (keyDecoder.CheckProductKey(configuration.Licensee, configuration.LicenseKey) != KeyDecoder.eLicenceCheckResult.eKeyGood)
                    {
                        // If the key is not valid clear the licensee and license key.
                        configuration.Licensee = string.Empty;
                        configuration.LicenseKey = string.Empty;
                    }
                }

                // Runs after the key check, so a rejected key also falls back to the dark theme
                // and 32-pixel images.
                if (!configuration.IsLicensed)
                {
                    // If there is no valid licence set the theme to the default and the shortcut size should be small.
                    configuration.ActiveThemeName = Properties.Resources.IDS_THEME_NAME_DARK;
                    configuration.ShortcutImageSize = 32;
                }

                // The size goes into a static on ShortcutItem, so it affects every shortcut item,
                // not only this configuration's.
                ShortcutItem.ShortcutImageSize = configuration.ShortcutImageSize;

                // An empty stored theme name, or one ThemeManager does not know, is replaced by
                // the active theme's name, so the saved name matches the theme actually in use.
                if (!string.IsNullOrEmpty(configuration.ActiveThemeName) && ThemeManager.Themes.ContainsKey(configuration.ActiveThemeName))
                {
                    ThemeManager.SetActiveTheme(configuration.ActiveThemeName);
                }
                else
                {
                    configuration.ActiveThemeName = ThemeManager.ActiveThemeName;
                }

                // GetDisplay enumerates the current displays and returns null when no device name
                // matches. A configuration saved on a screen that has since gone therefore falls
                // back to primaryScreen at its top left.
                if (configuration.PlacementInfo == null || DisplayHelper.GetDisplay(configuration.PlacementInfo.ScreenDeviceName) == null)
                {
                    // This is an old configuration that will not have PlacementInfo or the setting screen no longer exists.
                    // Default the PlacementInfo to the Primary Screen.
                    configuration.PlacementInfo = new PlacementInfo
                    {
                        ScreenDeviceName = primaryScreen.DeviceName,
                        ScreenWorkingArea = primaryScreen.WorkingArea,
                        ScreenHotSpotLocation = PlacementInfo.eHotSpotLocation.eTopLeft
                    };
                }
                // Count the number of times the application has been activated.
                configuration.ActivationCounter++;

                // Show the "Shopping Cart" every 10th activation.
                configuration.ShowBuyButton = (configuration.ActivationCounter % 10) == 0;
            }
            catch (Exception exc)
            {
                CTrace.TraceException(exc.StackTrace, exc.Message, string.Empty);
                configuration = null;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            return configuration;
        }

        /// <summary>
        /// Each value is a separate bit so modifiers can be combined, e.g. Alt | Control is 5; None
        /// is 0.
        /// </summary>
        public enum eModifierKey
        {
            None = 0, Alt = (1 << 0), Shift = (1 << 1), Control = (1 << 2)
        }
        #region Properties

        /// <summary>
        /// Stored in display order, which SwapItems rearranges. The KnownType attributes on
        /// ShortcutBase let the serializer restore ShortcutItem and ShortcutSeparator entries here.
        /// </summary>
        [DataMember]
        private List<ShortcutBase> m_shortcuts;
        public List<ShortcutBase> Shortcuts
        {
            get { return m_shortcuts; }
            set { m_shortcuts = value; }
        }

        [DataMember]
        private string m_sCurrentFolder;          // The current folder displayed.
        public string CurrentFolder
        {
            get { return m_sCurrentFolder; }
            set { m_sCurrentFolder = value; }
        }

        [DataMember]
        private Point m_shortcutEditorLocation = Point.Empty;
        public Point ShortcutEditorLocation
        {
            get { return m_shortcutEditorLocation; }
            set { m_shortcutEditorLocation = value; }
        }
        [DataMember]
        private Size m_shortcutEditorSize = Size.Empty;
        public Size ShortcutEditorSize
        {
            get { return m_shortcutEditorSize; }
            set { m_shortcutEditorSize = value; }
        }

        [DataMember]
        private Point m_groupEditorLocation = Point.Empty;
        public Point GroupEditorLocation
        {
            get { return m_groupEditorLocation; }
            set { m_groupEditorLocation = value; }
        }

        /// <summary>
        /// The setter only stores the value; LoadConfiguration is where it is copied into
        /// ShortcutItem.ShortcutImageSize.
        /// </summary>
        [DataMember]
        private int m_nShortcutImageSize = 32;
        public int ShortcutImageSize
        {
            get { return m_nShortcutImageSize; }
            set { m_nShortcutImageSize = value; }
        }

        /// <summary>
        /// LoadConfiguration increments this in memory, so the new count persists only if the
        /// configuration is saved afterwards.
        /// </summary>
        [DataMember]
        private int m_nActivationCounter; // Counts the number of times the application has been activated.

        public int ActivationCounter
        {
            get { return m_nActivationCounter; }
            set { m_nActivationCounter = value; }
        }

        /// <summary>
        /// Not a DataMember, so it is never saved. LoadConfiguration sets it from the incremented
        /// counter: a stored count of 19 becomes 20, and 20 % 10 is 0, so the flag is true.
        /// </summary>
        private bool m_bShowBuyButton;
        public bool ShowBuyButton
        {
            get { return m_bShowBuyButton; }
            set { m_bShowBuyButton = value; }
        }

        [DataMember]
        private string m_sLicenseKey = string.Empty;
        public string LicenseKey
        {
            get { return m_sLicenseKey; }
            set { m_sLicenseKey = value; }
        }

        [DataMember]
        private string m_sLicensee = string.Empty;
        public string Licensee
        {
            get { return m_sLicensee; }
            set { m_sLicensee = value; }
        }

        /// <summary>
        /// Only checks that both strings are non-empty. The key itself is validated in
        /// LoadConfiguration, which clears an invalid pair first.
        /// </summary>
        public bool IsLicensed
        {
            get { return !string.IsNullOrEmpty(Licensee) && !string.IsNullOrEmpty(LicenseKey); }
        }

        [DataMember]
        private PlacementInfo m_placementInfo;
        public PlacementInfo PlacementInfo
        {
            get { return m_placementInfo; }
            set { m_placementInfo = value; }
        }

        [DataMember]
        private string m_sActiveThemeName;
        public string ActiveThemeName
        {
            get { return m_sActiveThemeName; }
            set { m_sActiveThemeName = value; }
        }

        [DataMember]
        private eModifierKey m_eHotKeyModifier;
        public eModifierKey HotKeyModifier
        {
            get { return m_eHotKeyModifier; }
            set { m_eHotKeyModifier = value; }
        }

        [DataMember]
        private Keys m_eHotKey = Keys.F4;

        public Keys HotKey
        {
            get { return m_eHotKey; }
            set { m_eHotKey = value; }
        }

        #endregion Properties

        /// <summary>
        /// Both indexes must be within Shortcuts or the list indexer throws; equal indexes leave
        /// the list unchanged.
        /// </summary>
        public void SwapItems(int nIndex1, int nIndex2)
        {
            ShortcutBase shortcut = Shortcuts[nIndex1];
            Shortcuts[nIndex1] = Shortcuts[nIndex2];
            Shortcuts[nIndex2] = shortcut;
        }
    }
}
