/*
 * Keeps one lazily created manager that holds a BrowserEntity for each type in s_browserTypes and
 * creates GoogleEntity objects only when first asked for. Settings of either kind are loaded on
 * first lookup, not at construction. The constructor marks each browser as running or not and
 * fills both not-active collections together. It then subscribes to ProcessTimer's BrowserChanges
 * so that start and stop reports keep IsActive and those collections in step. The Toolbar entity's
 * IsActive follows whether Internet Explorer or Firefox runs.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AntiBrowserSpyLibrary.Browser;
using AntiBrowserSpyLibrary.Entities;
using AntiBrowserSpyLibrary.Setting;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Manager
{
    /// <summary>
    /// Holds one entity per browser and per installed Google program. The browsers that do not run
    /// are kept in NotActiveBrowserCollection: a browser is added when the ProcessTimer reports it
    /// closed and removed when it reports it started.
    /// </summary>
    public class EntityManager
    {
        #region members

        /// <summary>The browsers watched, each with a process.</summary>
        internal static readonly BrowserType[] s_browserTypes =
        {
            BrowserType.GoogleChrome, BrowserType.Firefox, BrowserType.InternetExplorer,
            BrowserType.MicrosoftEdge, BrowserType.AppleSafari, BrowserType.OperaChromium
        };

        /// <summary>The Google programs with settings or cleanings.</summary>
        internal static readonly GoogleType[] s_googleProductTypes =
        {
            GoogleType.Toolbar, GoogleType.Desktop, GoogleType.Earth, GoogleType.Picasa, GoogleType.Updater
        };

        /// <summary>
        /// Guards only the creation in Instance; mProducts is locked on itself instead.
        /// </summary>
        private static readonly object s_instanceLock = new object();
        private static EntityManager s_instance;

        /// <summary>
        /// Filled in the constructor with every watched type, so UpdateToolbarActive can index
        /// Internet Explorer and Firefox directly.
        /// </summary>
        private readonly Dictionary<BrowserType, BrowserEntity> mBrowsers = new Dictionary<BrowserType, BrowserEntity>();
        /// <summary>
        /// Filled lazily by GetGoogleProductByType. Each access in this class is under
        /// lock(mProducts), since the ProcessTimer callback also reads it.
        /// </summary>
        private readonly Dictionary<GoogleType, GoogleEntity> mProducts = new Dictionary<GoogleType, GoogleEntity>();

        #endregion

        private EntityManager()
        {
            NotActiveBrowserCollection = new ObservableCollection<BrowserEntity>();
            NotActiveBrowserTypeCollection = new ObservableCollection<BrowserType>();
            foreach (BrowserType type in s_browserTypes)
            {
                var entity = new BrowserEntity(type) { IsActive = InstallManager.IsBrowserActive(type) };
                mBrowsers[type] = entity;
                // A running browser stays out of both not-active collections; the type and its
                // entity are always added or removed as a pair.
                if (entity.IsActive) continue;
                NotActiveBrowserTypeCollection.Add(type);
                NotActiveBrowserCollection.Add(entity);
            }
            // Subscribed once, for the lifetime of the single instance.
            ProcessTimer.Instance.BrowserChanges += OnBrowserChanges;
        }

        #region properties

        public static EntityManager Instance
        {
            get
            {
                lock (s_instanceLock)
                {
                    // Created under the lock so that concurrent first calls share one instance.
                    if (s_instance == null) s_instance = new EntityManager();
                    return s_instance;
                }
            }
        }

        public ObservableCollection<BrowserEntity> NotActiveBrowserCollection { get; private set; }

        public ObservableCollection<BrowserType> NotActiveBrowserTypeCollection { get; private set; }

        #endregion

        #region methods

        /// <summary>The browser with its settings and cleanings loaded; null when it is not installed.</summary>
        public BrowserEntity GetBrowserByType(BrowserType type)
        {
            BrowserEntity entity;
            // The entity exists from construction, so installation is checked on each call; types
            // that are not watched also give null.
            if (!mBrowsers.TryGetValue(type, out entity) || !InstallManager.IsBrowserInstalled(type)) return null;
            // Null Settings means Init has not run yet, so it is loaded on first use.
            if (entity.Settings == null) entity.Init();
            return entity;
        }

        /// <summary>The Google program with its settings and cleanings loaded; null when it is not installed.</summary>
        public GoogleEntity GetGoogleProductByType(GoogleType type)
        {
            // Checked before locking, so no entity is made for a product that is unknown or not
            // installed.
            if (!s_googleProductTypes.Contains(type) || !InstallManager.IsGoogleProductInstalled(type)) return null;
            GoogleEntity entity;
            lock (mProducts)
            {
                if (!mProducts.TryGetValue(type, out entity))
                {
                    entity = new GoogleEntity(type);
                    mProducts[type] = entity;
                    // A new Toolbar entity takes its IsActive from the current browser states at
                    // once instead of waiting for the next change report.
                    UpdateToolbarActive();
                }
            }
            if (entity.Settings == null) entity.Init();
            return entity;
        }

        public bool IsBrowserActive(BrowserType type)
        {
            return InstallManager.IsBrowserActive(type);
        }

        /// <summary>Makes the loaded settings of this type read their value again.</summary>
        internal static void RefreshLoadedSetting(BrowserType browser, SettingType type)
        {
            // Reads s_instance, not Instance, so a refresh never creates the manager; nothing
            // happens when no manager exists or the browser's settings are not loaded.
            EntityManager manager = s_instance;
            BrowserEntity entity;
            if (manager == null || !manager.mBrowsers.TryGetValue(browser, out entity) || entity.Settings == null) return;
            foreach (BrowserSetting setting in entity.Settings.Where(s => s.SettingType == type))
            {
                setting.Refresh();
            }
        }

        private void OnBrowserChanges(List<BrowserChange> browserChanges, List<BrowserType> browserActive, List<BrowserType> browserIgnored)
        {
            foreach (BrowserChange change in browserChanges)
            {
                BrowserEntity entity;
                // Changes for browser types that are not watched are skipped.
                if (!mBrowsers.TryGetValue(change.BrowserType, out entity)) continue;
                // Added means a process started, so the browser leaves both not-active
                // collections; any other change type counts as closed.
                if (change.BrowserChangeType == BrowserChangeType.Added)
                {
                    entity.IsActive = true;
                    NotActiveBrowserTypeCollection.Remove(change.BrowserType);
                    NotActiveBrowserCollection.Remove(entity);
                }
                else
                {
                    entity.IsActive = false;
                    // Keeps a repeated closed report from adding the browser twice.
                    if (NotActiveBrowserTypeCollection.Contains(change.BrowserType)) continue;
                    NotActiveBrowserTypeCollection.Add(change.BrowserType);
                    NotActiveBrowserCollection.Add(entity);
                }
            }
            lock (mProducts)
            {
                // Recomputed once after the whole batch, under the same lock as product creation.
                UpdateToolbarActive();
            }
        }

        private void UpdateToolbarActive()
        {
            GoogleEntity toolbar;
            // True while either browser runs; without a Toolbar entity there is nothing to update.
            if (mProducts.TryGetValue(GoogleType.Toolbar, out toolbar))
                toolbar.IsActive = mBrowsers[BrowserType.InternetExplorer].IsActive || mBrowsers[BrowserType.Firefox].IsActive;
        }

        #endregion
    }
}
