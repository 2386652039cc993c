/*
 * Turns an on/off choice about starting the program at logon into a call to one of two private
 * methods. Each of those methods catches any exception it meets and passes it to G.log instead of
 * letting it reach the caller.
 */
using System;
using System.Windows;
using AbSettings;
using GoogleRadar.Properties;

namespace GoogleRadar.Helper
{
    internal class SchedulerHelper
    {
        public static void SetGoogleRadarStartup(bool startAtLogon, string username)
        {
            if (startAtLogon)
                SetStartAtLogon(username);
            else
                DeleteStartAtLogon(username);
        }

        private static void SetStartAtLogon(string username)
        {
            try
            {
            }
            catch (Exception e)
            {
                G.log(e);
            }
        }

        private static void DeleteStartAtLogon(string username)
        {
            try
            {
            }
            catch (Exception e)
            {
                G.log(e);
            }
        }
    }
}
