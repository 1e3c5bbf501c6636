/*
 * WCF client inspector that writes each outgoing request and incoming reply as XML text to files,
 * but only when the WebServiceLogDir setting is non-empty. Both file names come from logName, and
 * File.WriteAllText replaces any earlier file, so only the latest request and reply for each
 * logName are kept. Any failure in either method is logged and swallowed, so the inspector never
 * stops the service call. BeforeSendRequest returns null, so AfterReceiveReply gets no correlation
 * state.
 */
namespace Dk.Zentevia.Tax.RenmeLia
{
    using System;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;
    using System.ServiceModel;
    using System.IO;

    public class MyClientMessageInspector : IClientMessageInspector
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Prefix of both file names; a null value gives plain "_request.xml" and "_reply.xml".
        /// </summary>
        public string logName;

        /// <summary>
        /// Records requests
        /// </summary>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            try
            {
                // An empty setting turns request logging off; CreateDirectory below makes the
                // folder when absent and does nothing when it exists.
                if (Properties.Settings.Default.WebServiceLogDir != "")
                {
                    // To write to file
                    Directory.CreateDirectory(Properties.Settings.Default.WebServiceLogDir);


                    // File name is based on the log name
                    string logFileName = string.Format(@"{0}\{1}_request.xml", Properties.Settings.Default.WebServiceLogDir, logName);

                    // With WebServiceLogDir "C:\wslog" and logName "Skat", the file is
                    // "C:\wslog\Skat_request.xml".
                    Log.Info(logName + " webservice request file created: " + logFileName);

                    string output = request.ToString();
                    File.WriteAllText(logFileName, output);
                }
            }
            catch (Exception e)
            {
                // Failures such as an unwritable folder are logged at Fatal level but not
                // rethrown, so the request is still sent.
                Log.Fatal("EXCEPTION (MyClientMessageInspector.BeforeSendRequest): " + e.Message + " " + e.StackTrace.ToString());
                if (e.InnerException != null)
                    Log.Fatal("InnerException: " + e.InnerException.Message);
                Log.Fatal("E: " + e?.ToString());
            }
            // The returned Object is passed back in the correlationState 
            // parameter of the AfterReceiveReply method.
            return null;
        }

        /// <summary>
        /// Records responses
        /// </summary>
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            try
            {
                // Same switch as for requests: an empty setting means no reply file.
                if (Properties.Settings.Default.WebServiceLogDir != "")
                {
                    // To write to file
                    Directory.CreateDirectory(Properties.Settings.Default.WebServiceLogDir);

                    // File name is based on the log name
                    string logFileName = string.Format(@"{0}\{1}_reply.xml", Properties.Settings.Default.WebServiceLogDir, logName);

                    Log.Info(logName + " webservice reply file created: " + logFileName);
                    // Written next to the request file with the "_reply.xml" suffix, replacing the
                    // previous reply for this logName.
                    File.WriteAllText(logFileName, reply.ToString());
                }
            }
            catch (Exception e)
            {
                // Only the message and stack trace are logged here, not the inner exception.
                Log.Fatal("EXCEPTION (MyClientMessageInspector.AfterReceiveReply): " + e.Message + " " + e.StackTrace.ToString());
            }
        }
    }

}
