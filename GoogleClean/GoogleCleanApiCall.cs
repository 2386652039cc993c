/*
 * Extends the shared API call with one extra command and one extra call parameter. HandleCommands
 * sends each ChangeApiKeyTo element in Commands to its own handler, then passes the whole list,
 * those elements included, to base.HandleCommands.
 */
using System.Xml.Linq;
using AbApi;
using AbSettings;

namespace GoogleClean
{
    internal class GoogleCleanApiCall : AbApiCall
    {
        protected override void HandleCommands()
        {
            foreach (var xml in Commands)
            {
                if (xml.Name == "ChangeApiKeyTo")
                {
                    HandleElementChangeApiKeyTo(xml);
                    continue;
                }
            }
            base.HandleCommands();
        }

        /// <summary>
        /// Returns before anything is logged when the element is null or its text is empty or
        /// whitespace.
        /// </summary>
        protected virtual void HandleElementChangeApiKeyTo(XElement xml)
        {
            if (xml == null)
            {
                return;
            }
            var newApiKey = xml.Value;
            if (string.IsNullOrWhiteSpace(newApiKey))
            {
                return;
            }
            G.log("Replacing key ");
            G.log("Key replaced with ");
        }

        public override void AddDefaultCallParameters()
        {
            base.AddDefaultCallParameters();
            // Runs after the base defaults, so every call also carries G.S.ApplicationTitle under
            // the key strangeKey.
            data.Add("strangeKey", G.S.ApplicationTitle);
        }


        /// <summary>
        /// Has an empty body, so this class takes no action on an UpdateAvailableAt element.
        /// </summary>
        protected override void HandleElementUpdateAvailableAt(XElement xml)
        {

        }
    }
}
