// Stand-in for the maker's AbApi library: one call to the maker's web API and the commands of its
// answer. The API's address is the setting ApiUrl (copied into G.S_OtherSettings by the App's
// static constructor); runs and tests point it at the stand-in server (StandIn/StandInServer.cs).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using AbSettings;

namespace AbApi
{
    public class AbApiCall
    {
        /// <summary>The form fields of the next call.</summary>
        protected readonly NameValueCollection data = new NameValueCollection();

        /// <summary>The elements of the last answer, one command each, e.g. UpdateAvailableAt.</summary>
        public List<XElement> Commands { get; private set; }

        public AbApiCall()
        {
            Commands = new List<XElement>();
        }

        /// <summary>The API address, from the setting ApiUrl; null when the setting is missing.</summary>
        public string ApiUrl
        {
            get
            {
                string url;
                return G.S_OtherSettings.TryGetValue("ApiUrl", out url) ? url : null;
            }
        }

        /// <summary>The program's name, version and language go with every call.</summary>
        public virtual void AddDefaultCallParameters()
        {
            data.Add("AppName", G.S.AppName);
            data.Add("AppVersion", G.S.AppVersion);
            data.Add("Language", G.Language == null ? "" : G.Language.LanguageCultureName);
        }

        /// <summary>
        /// Posts the command with the default parameters and handles the commands of the answer.
        /// False when the server could not be reached or did not answer with XML; Commands is
        /// then empty.
        /// </summary>
        public bool Call(string command)
        {
            data.Clear();
            Commands = new List<XElement>();
            AddDefaultCallParameters();
            data.Add("Command", command);
            try
            {
                using (var client = new WebClient())
                {
                    byte[] answer = client.UploadValues(ApiUrl, "POST", data);
                    XDocument document = XDocument.Parse(Encoding.UTF8.GetString(answer));
                    Commands = document.Root.Elements().ToList();
                }
            }
            catch (WebException ex)
            {
                return Failed(command, ex);
            }
            catch (XmlException ex)
            {
                return Failed(command, ex);
            }
            catch (ArgumentNullException ex)
            {
                return Failed(command, ex);
            }
            catch (NotSupportedException ex)
            {
                return Failed(command, ex);
            }
            HandleCommands();
            return true;
        }

        private static bool Failed(string command, Exception ex)
        {
            G.log("API call " + command + " failed: " + ex.Message);
            return false;
        }

        protected virtual void HandleCommands()
        {
            foreach (XElement xml in Commands)
            {
                if (xml.Name == "UpdateAvailableAt") HandleElementUpdateAvailableAt(xml);
            }
        }

        /// <summary>The maker's library announces the update itself; the stand-in logs it.</summary>
        protected virtual void HandleElementUpdateAvailableAt(XElement xml)
        {
            G.log("Update available at " + xml.Value);
        }
    }
}
