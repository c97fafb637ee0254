using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Rallaria.Controls.com.Rallaria;
using Rallaria.Controls.Resources;
using System.Net;
using System.IO;
using System.Net.NetworkInformation;
using System.Diagnostics;
using LibraryConfiguration;

namespace Rallaria.Controls.Custom
{
    internal class RallariaWSFactory
    {
        //Tells the user that the destination or the service could not be reached
        //and offers to reconfigure the settings and re-attempt.
        private static DialogResult EditOfferDlg(ControlName controlName, string rootURLstring, string fullURLstring, bool validURL)
        {
            string caption;
            string text;

            //Present user with either a message that the control didn't work,
            //Or that the destination wasn't found.
            if (!validURL)
            {
                caption = "Control Aborted - Destination Unreachable";
                // Only the host part is shown; everything after the first ':' is dropped.
                text = "The following destination could not be reached:\n  " + rootURLstring.Split(':')[0];
            }
            else
            {
                caption = "Control Aborted - Service Unreachable";
                text = "The following destination was found:\n  " + rootURLstring.Split(':')[0]
                    + "\nHowever, the WIN-911 service did not respond at\n  " + fullURLstring
                    + "\nThe specified port may be invalid, or there may be a problem with the service.";
            }
            text += "\nWould you like to reconfigure your settings and re-attempt?";
            // Restart is used by the apply action, so its caption reads "Apply Aborted" instead of
            // "Control Aborted".
            if (controlName == ControlName.Restart)
            {
                caption = caption.Replace("Control", "Apply");
            }

            // Show the alert and get the answer
            DialogResult result = MessageBox.Show(text, caption, MessageBoxButtons.YesNo);

            //Open site in browser, if URL valid but service failed.
            if (validURL && result == DialogResult.No)
            {
                Process.Start(fullURLstring);
            }
            return result;
        }

        // Get the destination URL from the configuration file
        // If it is something like http://127.0.0.1:3002/WIN911, extract 127.0.0.1:3002
        private static string GetURL(ControlName controlName, RallariaWS _rallariaWSObject)
        {
            //Set URLs to respective Web Service
            if (controlName == ControlName.Group)    //RallariaGroup WS
            {
                _rallariaWSObject.Url = LibraryCustomConfig.AppSettings["GroupRallariaWSURL"];
            }
            if (controlName == ControlName.PhoneBook)    //RallariaPhonebook WS
            {
                _rallariaWSObject.Url = LibraryCustomConfig.AppSettings["PhoneBookRallariaWSURL"];
            }
            if (controlName == ControlName.Schedule)    //RallariaSchedule WS
            {
                _rallariaWSObject.Url = LibraryCustomConfig.AppSettings["ScheduleRallariaWSURL"];
            }
            if (controlName == ControlName.Restart)    //RallariaRestart WS
            {
                _rallariaWSObject.Url = LibraryCustomConfig.AppSettings["RestartRallariaWSURL"];
            }
            if (controlName == ControlName.Standby) {    //RallariaStandby WS
                _rallariaWSObject.Url = LibraryCustomConfig.AppSettings["StandbyRallariaWSURL"];
            }
            if (controlName == ControlName.Activate) {    //RallariaActivate WS
                _rallariaWSObject.Url = LibraryCustomConfig.AppSettings["ActivateRallariaWSURL"];
            }

            //Extract IP address and Port for error message
            //If IP:Port isn't in the URL, the extraction will fail.
            //Method will fail before it can use return value.
            return (_rallariaWSObject.Url.Substring(7, _rallariaWSObject.Url.IndexOf('/', 7) - 7));

        }

        /*
         * validateURL
         * @return true, if the IP address is reachable (on the network)
         * @return false, if the address is not reachable.
         */
        private static bool ValidateURL(string URLstring)
        {
            //Remove Portnum from IP Address String
            //This will stop the PING from working IP:PORT is given all together.
            string testIPAddress;
            try
            {
                testIPAddress = URLstring.Split(':')[0];
            
                //Setup URL Ping
                Ping pingURL = new Ping();
                // Ten-second timeout per attempt; the UI thread waits this long each time the loop
                // re-checks an unreachable host.
                int pingTimeout = 10000;
                string pingString = "RallariaInstrumentsWIN911PingData";
                byte[] pingBuffer = Encoding.ASCII.GetBytes(pingString);

                //Test Connection with Ping
                PingReply pingStatus = pingURL.Send(testIPAddress, pingTimeout, pingBuffer);
                pingURL.Dispose();

                //Return success if reported.
                return (pingStatus.Status == IPStatus.Success);
            }
            catch (Exception) {
                // Every failure, including an unresolvable host or a missing URL, is reported as
                // unreachable rather than thrown.
                return false;
            }
        }

        /*
         * ValidateService
         * Makes sure we get a response that is pertinant for the service
         * 
         * @Param - String - Full Root/URI that we will test
         */

        /// <summary>
        /// This validates if the service is up at the URL we passed in.
        /// </summary>
        /// <param name="rootURLstring">This is the address and port of the service.</param>
        /// <param name="fullURLstring">This is the full URL of the service.</param>
        /// <returns>true if the service answered as expected.</returns>
        private static bool ValidateService(string rootURLstring, string fullURLstring)
        {
            WebRequest request = WebRequest.Create(fullURLstring);
            request.ContentType = "application/x-www-form-urlencoded";
            request.Method = "GET";
            try
            {
                // Only WebException is caught; other failures from the request or from reading the
                // body leave this method and reach the caller.
                WebResponse response = request.GetResponse();

                if (response == null) { return false; }
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string line = reader.ReadToEnd();
                response.Close();

                // Any successful response body that lacks this marker, such as a default web
                // server page on the same port, counts as the service being down and falls through
                // to return false.
                if (line.Contains("RallariaWS")) 
                { 
                    return true; 
                }
            }
            catch (WebException)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Creates a New Rallaria WebService Object to call SendMessage for a specific service (Group, Phonebook, Schedule, Restart).
        /// </summary>
        /// <param name="controlName">This is the service we want to connect to.</param>
        /// <returns>Rallaria.Controls.com.Rallaria.RallariaWS</returns>
        public static RallariaWS GetNewRallariaWSObject(ControlName controlName)
        {
            RallariaWS _rallariaWSObject = new RallariaWS();

            //These variables keep track of our progress as far as validating our service
            string urlString = GetURL(controlName, _rallariaWSObject);
            string serviceString = _rallariaWSObject.Url;
            bool urlOnNetwork = false;
            bool serviceRunning = false;

            //Check if service can bedetected; success skips the loop.
            serviceRunning = ValidateService(urlString, serviceString);

            //Find out if destination responds to ping; 
            //not important if service is already reachable.
            if (!serviceRunning)
            {
                urlOnNetwork = ValidateURL(urlString);
            }

            //Error handler loop.
            //Will address exceptions before attempting to return new RallariaWS object.
            while (serviceRunning == false)
            {
                //These messages indicate either being off-network (the first case),
                //the service not being available, the WEB-911 HealMDB catching an error,
                //as well as an invalid license.
                DialogResult result = EditOfferDlg(controlName, urlString, serviceString, urlOnNetwork);
                if (result == DialogResult.Yes)
                {
                    //Show Config Window
                    frmOptions configForm = new frmOptions();
                    // The dialog result is ignored; the URL is re-read whether the user saved or
                    // cancelled.
                    configForm.ShowDialog();
                    configForm.Dispose();

                    //Re-initialize service info
                    urlString = GetURL(controlName, _rallariaWSObject);
                    serviceString = _rallariaWSObject.Url;
                    serviceRunning = ValidateService(urlString, serviceString);

                    //Re-check if service isn't reachable; only if we must change loop again.
                    if (!serviceRunning)
                    {
                        urlOnNetwork = ValidateURL(urlString);
                    }
                }
                //Leave if user opts out.
                else
                {
                    // Null means the user gave up; callers must handle it the same as the other
                    // null returns below.
                    return null;
                }
            }

            #region License
            // Licence is checked only once the service answers; an invalid licence shows the
            // licence form and returns null whatever that form does.
            if (!_rallariaWSObject.IsValidLicense())
            {
                frmLicense f = new frmLicense();
                f.ShowDialog();
                return null;
            }
            #endregion

            #region Healing MDB
            // Heal is requested only when the configuration file is writable; a read-only or
            // missing file skips it, and continuing past the warning returns an object that may
            // not be able to save changes.
            if (_rallariaWSObject.IsMDBReadOnly())
            {
                string msg = "The selected WIN-911 Configuration File is missing or marked as Read-Only. \n" +
                    "WEB-911 XTools will not be able to make changes.\n Would you like to continue?";
                DialogResult result = MessageBox.Show(msg, "Read-Only/Missing MDB", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
                if (result != DialogResult.Yes)
                {
                    return null;
                }
            }
            #region Heal
            else
            {
                int HealResult = _rallariaWSObject.HealMDB();
                // Zero means success. Negative codes come from the WIN-911 system, positive ones
                // from the service starting or waiting for a process; any code not listed is shown
                // by number.
                if (HealResult != 0)
                {
                    string str;
                    switch (HealResult)
                    {
                        case -1: str = "Could not open the selected WIN-911 configuration file.\n" +
                                        "Open WIN-911 Configurator and confirm target configuration.";
                            break;
                        case -2: str = "Could not access required registry key(s) or WIN-911.INI file.\n" +
                                       "Check permissions for 'IUSR_COMPUTERNAME' (your system name).";
                            break;
                        case -3: str = "WIN-911 System reported an illegal parameter.";
                            break;
                        case -4: str = "The selected WIN-911 Configuration File appears to contain inconsistencies.";
                            break;
                        case -5: str = "WIN-911 System reported an illegal parameter attempted via an XTools Client.";
                            break;
                        case -99: str = "Windows reported an unexpected MFC error.";
                            break;
                        case -101: str = "WIN-911 System reported the current version WEB-911 is incompatable.\n" +
                                         "Please check for a WEB-911 Service upgrade install!";
                            break;
                        case +1: str = "WEB-911 Service HealMDB attempted to access a disposed process object at System.Diagnostics.Process.Start().";
                            break;
                        case +2: str = "WEB-911 Service HealMDB produced a WIN32 exception.\nMost likely an error opening target executable.";
                            break;
                        case +3: str = "WEB-911 Service HealMDB passed a null argument to System.Diagnostics.Process.Start().";
                            break;
                        case +4: str = "WEB-911 Service HealMDB encountered an invalid operation (missing filename?).";
                            break;
                        case +5: str = "WEB-911 Service HealMDB encountered an error in WaitForExit().";
                            break;
                        case +99: str = "Windows reported that a WIN-911 System executable failed to terminate.";
                            break;
                        default: str = "WEB-911 Service reports an unknown error: " + HealResult.ToString();
                            break;
                    }
                    MessageBox.Show(str,"WEB-911 Service",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    // Any heal failure aborts after its message, so RefreshApplication runs only
                    // on a fully validated and healed connection.
                    return null;
                }
            }
            #endregion
            #endregion

            // Runs last, after the licence and configuration checks pass, just before the object
            // is handed back.
            _rallariaWSObject.RefreshApplication();
            return _rallariaWSObject;
        }
    }
}
