using System.Collections.Generic;
using System.Linq;
using AbSettings;
using AntiBrowserSpyLibrary.Setting;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Manager
{
    /// <summary>
    /// Keeps which value each setting should have. The settings wizard's answers change it
    /// (SetSuggestedSettingState); ApplyDefaultSettings returns to the defaults and changes no
    /// browser's or Google program's setting. The states are kept in the user's settings.
    /// </summary>
    public static class SuggestionManager
    {
        #region members

        private const string KeyPrefix = "SuggestedSettingState_";

        // The wizard's answers before the wizard ran.
        private static readonly Dictionary<SettingType, bool> s_answerDefaults = new Dictionary<SettingType, bool>
        {
            { SettingType.AlwaysKeepGooglePassword, false },
            { SettingType.DeleteGoogleHistory, true },
            { SettingType.YouTubeClearHistory, true },
            { SettingType.Popups, false }
        };

        #endregion

        #region suggestions

        /// <summary>Stores a suggested state (a wizard answer or a setting's preferred value).</summary>
        public static void SetSuggestedSettingState(SettingType type, bool state)
        {
            G.Sk.SetEntry(KeyPrefix + type, state);
            foreach (SettingBase settingBase in SettingManager.GetSettingBases())
            {
                settingBase.OnPreferredValueChanged();
            }
            SettingBase.RaisePreferredStatusChanged(type, state);
        }

        /// <summary>The stored suggested state, else its default.</summary>
        internal static bool GetSuggestedSettingState(SettingType type)
        {
            return G.Sk.GetValue(KeyPrefix + type, GetDefaultState(type));
        }

        /// <summary>The value a setting should have: keeping passwords makes saving them preferred.</summary>
        internal static bool GetPreferredValue(SettingBase settingBase)
        {
            if (settingBase.SettingType == SettingType.SavePasswords)
                return GetSuggestedSettingState(SettingType.AlwaysKeepGooglePassword);
            return G.Sk.GetValue(KeyPrefix + settingBase.SettingType, settingBase.DefaultValue);
        }

        private static bool GetDefaultState(SettingType type)
        {
            bool state;
            if (s_answerDefaults.TryGetValue(type, out state)) return state;
            return SettingManager.GetSettingBase(type).DefaultValue;
        }

        #endregion

        #region apply defaults

        /// <summary>All suggestions back to their defaults.</summary>
        public static void ApplyDefaultSettings()
        {
            var types = s_answerDefaults.Keys.Concat(SettingManager.GetSettingBases().Select(s => s.SettingType)).Distinct().ToList();
            ResetStates(types);
        }

        /// <summary>The suggestions of one Google program back to their defaults.</summary>
        public static void ApplyDefaultSettings(GoogleType product)
        {
            ResetStates(SettingManager.GetGoogleProductSettingsForGoogleType(product).Select(s => s.SettingType));
        }

        /// <summary>The suggestions of one browser back to their defaults.</summary>
        public static void ApplyDefaultSettings(BrowserType browser)
        {
            var types = SettingManager.GetBrowserSettingsForBrowserType(browser).Select(s => s.SettingType).ToList();
            if (types.Contains(SettingType.SavePasswords)) types.Add(SettingType.AlwaysKeepGooglePassword);
            ResetStates(types);
        }

        private static void ResetStates(IEnumerable<SettingType> types)
        {
            foreach (SettingType type in types.ToList())
            {
                if (G.Sk.GetEntry(KeyPrefix + type) != null) SetSuggestedSettingState(type, GetDefaultState(type));
            }
        }

        #endregion
    }
}
