using log4net;
using System;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace dk.rallara.renmelia
{
	/// <summary>
	/// Writes each SOAP request and reply to files named after logName in the directory from
	/// settings. An empty setting turns this off.
	/// </summary>
	public class MyClientMessageInspector : IClientMessageInspector
	{
		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		public string logName;

		#region IClientMessageInspector Members

		/// <summary>
		/// Read the incoming SOAP response and write it to a file in the web service log directory.
		/// </summary>
		/// <param name="reply">The incoming SOAP response message</param>
		/// <param name="correlationState">Any specific app state</param>
		public void AfterReceiveReply(ref Message reply, object correlationState)
		{
			// All errors are only logged, so a failing log write never breaks the service call.
			try {
				if ( Properties.Settings.Default.WebServiceLogDir != "" ) {
					// CreateDirectory does nothing if the directory already exists.
					Directory.CreateDirectory(Properties.Settings.Default.WebServiceLogDir);
					String xmlFile = Properties.Settings.Default.WebServiceLogDir + @"\" + logName + "_reply.xml";
					Log.Info(logName + " webservice reply file created: " + xmlFile);
					// WriteAllText overwrites, so a second call with the same directory and
					// logName replaces the earlier file.
					File.WriteAllText(xmlFile, reply.ToString());
				}
			}
			catch(Exception e) {
				Log.Fatal("EXCEPTION (MyClientMessageInspector.AfterReceiveReply): " + e.Message + ' ' + e.StackTrace.ToString());
			}
		}

		/// <summary>
		/// Read the outgoing SOAP message and write it to a file in the web service log directory.
		/// </summary>
		/// <param name="request">The outgoing SOAP request</param>
		/// <param name="channel">The WCF communication channel</param>
		/// <returns> 
		/// The object that is returned as the correlationState 
		/// argument of the AfterReceiveReply method. This is null 
		/// because it isnt needed here.
		/// </returns>
		public object BeforeSendRequest(ref Message request, IClientChannel channel)
		{
			try {
				if ( Properties.Settings.Default.WebServiceLogDir != "" ) {
					Directory.CreateDirectory(Properties.Settings.Default.WebServiceLogDir);
					String xmlFile = Properties.Settings.Default.WebServiceLogDir + @"\" + logName + "_request.xml";
					Log.Info(logName + " webservice request file created: " + xmlFile);
					string str = request.ToString();
					File.WriteAllText(xmlFile, str);
				}
			}
			catch(Exception e) {
				Log.Fatal("EXCEPTION (MyClientMessageInspector.BeforeSendRequest): " + e.Message + ' ' + e.StackTrace.ToString());
				if ( e.InnerException != null ) {
					Log.Fatal("InnerException: " + e.InnerException.Message);
				}
				Log.Fatal("E: " + e);
			}

			// No correlation state is needed; AfterReceiveReply ignores it.
			return null;
		}
		#endregion
	}
}
