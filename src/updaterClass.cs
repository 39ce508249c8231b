/*
 * Checks a remote version file and, when it reports a newer version, downloads and launches a
 * replacement executable. getNewVersion fetches README.md from the configured update base address,
 * expects its body to be a JSON object with a "version" field, and compares that number with
 * myVersion. If the user agrees, startUpdate downloads AUTOCLUSTER.exe to AUTOCLUSTER-NEW.exe in
 * the current directory. The completion handler then starts that file with the argument "update"
 * and kills the running process.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace AUTOCLUSTER
{
    class updaterClass
    {

        static string versionURL = Properties.Settings.Default.updateURL + "README.md";
        /// <summary>
        /// Compared as a number: a remote "2.1" gives 2 &lt; 2.1 and offers the update, while "2"
        /// or "1.9" offers nothing.
        /// </summary>
        public static double myVersion = 2;

        public static void startUpdate()
        {
            string rawURL = Properties.Settings.Default.updateURL;
            string toDownload = "AUTOCLUSTER.exe";
            string fromServer = rawURL + toDownload;

            WebClient wC = new WebClient();
            Console.WriteLine("Downloading File \"{0}\" from \"{1}\" .......\n\n", toDownload, fromServer);
            wC.DownloadFileCompleted += MyWebClient_DownloadFileCompleted;
            // Returns at once; the download runs in the background and control continues in
            // MyWebClient_DownloadFileCompleted.
            wC.DownloadFileAsync(new Uri(fromServer), Directory.GetCurrentDirectory() + "\\AUTOCLUSTER-NEW.exe");


          
        }

        private static void MyWebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                MessageBox.Show("The update could not be downloaded. " + e.Error?.Message, "UPDATE FAILED", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The new executable is started before Kill, since nothing runs after the current
            // process is killed.
            Process.Start(Directory.GetCurrentDirectory() + "\\AUTOCLUSTER-NEW.exe", "update");
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// checks if the given string is a valid JSON.
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        private static bool IsValidJson(string strInput)
        {
            strInput = strInput.Trim();
            // Only text wrapped in braces or brackets reaches the parser; anything else, such as
            // plain Markdown, returns false without parsing.
            if ((strInput.StartsWith("{") && strInput.EndsWith("}")) || //For object
                (strInput.StartsWith("[") && strInput.EndsWith("]"))) //For array
            {
                try
                {
                    var obj = JToken.Parse(strInput);
                    return true;
                }
                catch (JsonReaderException jex)
                {
                    //Exception in parsing json
                    Console.WriteLine(jex.Message);
                    return false;
                }
                catch (Exception ex) //some other exception
                {
                    Console.WriteLine(ex.ToString());
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public static void getNewVersion()
        {
            

            HttpWebRequest request = WebRequest.Create(versionURL) as HttpWebRequest;
            request.MaximumAutomaticRedirections = 4;
            // This limit is counted in kilobytes, so the response headers may total up to 4 KB.
            request.MaximumResponseHeadersLength = 4;
            //Set credentials to use for this request.
            request.Credentials = CredentialCache.DefaultCredentials;
            // GetResponse throws a WebException on a failed connection or an error status.
            HttpWebResponse response = request.GetResponse() as HttpWebResponse as HttpWebResponse;
            // Get the stream containing all content returned by the requested server.
            Stream dataStream = response.GetResponseStream();
            // Open the stream using a StreamReader for easy access.
            StreamReader reader = new StreamReader(dataStream, Encoding.UTF8);
            // Read the content fully up to the end.
            string rawJson = reader.ReadToEnd();
            // Clean up the streams.
            response.Close();
            reader.Close();

            Debug.Print("rawJson:"+rawJson);

            JObject jsonResult = null;

            if (IsValidJson(rawJson))
            {
                jsonResult = JObject.Parse(rawJson);
            }
            else
            {
                // A body that is not JSON ends the check quietly, with no message to the user.
                return;
            }

            
            string versiondone = (string)jsonResult["version"];
            // InvariantCulture makes "2.1" parse with a dot as the decimal separator under any
            // system locale. A missing "version" field yields null, and Double.Parse then throws.
            double doneVersion = Double.Parse(versiondone, CultureInfo.InvariantCulture);

            if (myVersion< doneVersion)
            {
                DialogResult dr = MessageBox.Show("New Update AutoCluster Version "+ doneVersion + " is Available \n Do you want to Update Now ?", "UPDATE AVAILABLE", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (dr == DialogResult.Yes)
                {
                    startUpdate();
                }
                
            }

            rawJson = "";
        }
    }
}
