/*
 * Owns the process-wide backend server. A single static instance, guarded by one lock, is created
 * and globally initialized once. Every thread then uses it for its own initialization and to open,
 * close or query the active data directory, until it is torn down. As a plug-in, Connect
 * initializes the environment and creates the mutex that serializes business calls; Disconnect
 * reverses both. Threads must call InitializeThread before backend work and ShutdownThread
 * afterwards. Entries from the backend message list are converted to process messages, with
 * duplicates dropped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

using Torderel.Connect.Contracts.Message;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.Lug.Wrap.BW;
using Torderel.Pws.Lug.Wrap.MELI;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.WOOR;
using Torderel.ConfigDB;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
	[CLSCompliant(false)]
	public class LugEnvironment : IPlugIn
	{
		/// <summary>
		/// Shared attribute cache used by all requests in the process.
		/// </summary>
		internal static readonly LugFieldInfoProvider LugFieldInfoProvider = new LugFieldInfoProvider();
		/// <summary>
		/// Guards the server, the initialization flag, the metadata and the absence reasons.
		/// </summary>
		private static readonly object LockObject = new object();
		private static WOORServer woorServer;
		private static bool globallyInitialized;
		/// <summary>
		/// Loaded only after a successful global initialization and disposed at shutdown.
		/// </summary>
		private static StimMetaGroup stimMetadata;
		/// <summary>
		/// Loaded lazily on first access; shutdown does not reset it.
		/// </summary>
		private static ICollection<MDT_Ausfallschluessel.ASF_PseudoAttr> reasonsForAbsence;
		/// <summary>
		/// Static, so all plug-in instances share it; created in Connect and disposed in
		/// Disconnect.
		/// </summary>
		private static Mutex businessLogicExecutionMutex;
		private static ResolveEventHandler assemblyResolveHandler;

		[ServiceDependency]
		public WorkItem WorkItem { get; set; }

		public static bool IsGloballyInitialized
		{
			get
			{
				lock (LockObject)
				{
					return LugEnvironment.globallyInitialized;
				}
			}
		}

		public static StimMetaGroup StimMetadata
		{
			get
			{
				lock (LockObject)
				{
					return stimMetadata;
				}
			}
		}

		public static ICollection<MDT_Ausfallschluessel.ASF_PseudoAttr> ReasonsForAbsence
		{
			get
			{
				lock (LockObject)
				{
					return reasonsForAbsence ?? (reasonsForAbsence = MDT_Ausfallschluessel.GetArrPseudoAttr());
				}
			}
		}

		public void Connect()
		{
			if (this.WorkItem == null)
			{
				// A missing work item is traced as critical and thrown as a TaskExecutionException
				// before any initialization starts.
				var taskExecutionException = new TaskExecutionException(string.Format(CultureInfo.InvariantCulture, "DFL application's root work item must not be null"));
				Tracer.Critical("LugEnvironment", taskExecutionException);
				throw taskExecutionException;
			}

			// If initialization throws, the mutex is not created.
			InitLugEnvironment(this.WorkItem.RootWorkItem);
			businessLogicExecutionMutex = new Mutex();
		}

		public void Disconnect()
		{
			// Shutdown failures are only traced, never thrown, so the mutex is always disposed
			// afterwards.
			ShutdownLugEnvironment();
			businessLogicExecutionMutex.Dispose();
			businessLogicExecutionMutex = null;
		}

		public static void InitializeThread()
		{
			var result = false;
			// Used as the message when the server is missing or not globally initialized; the
			// server call may overwrite it with its own text.
			var errorText = "LuG environment was not initialized globally.";
			lock (LockObject)
			{
				if (woorServer != null && globallyInitialized)
				{
					result = woorServer.InitializeThread(ref errorText, false);
				}
			}

			if (!result)
			{
				var taskExecutionException = new TaskExecutionException(string.Format(CultureInfo.InvariantCulture, "LuG thread initialization failed: {0}", errorText));
				Tracer.Critical("LugEnvironment", taskExecutionException);
				throw taskExecutionException;
			}
		}

		public static void ShutdownThread()
		{
			bool result;
			string errorText;
			lock (LockObject)
			{
				// The server is used under the lock, like every other server call here.
				result = woorServer.DeinitializeThread(out errorText);
			}

			if (!result)
			{
				var taskExecutionException = new TaskExecutionException(string.Format(CultureInfo.InvariantCulture, "LuG thread shutdown failed: {0}", errorText));
				Tracer.Critical("LugEnvironment", taskExecutionException);
				throw taskExecutionException;
			}
		}

		public static void OpenDataPath(string dataPath)
		{
			var result = false;
			// Default message for when the server is not ready; the server call may replace it.
			var errorText = string.Format(CultureInfo.InvariantCulture, "Data Path '{0}' could not be opened.", dataPath);
			lock (LockObject)
			{
				if (woorServer != null && globallyInitialized)
				{
					result = woorServer.OpenDataPath(ref errorText, dataPath);
				}
			}

			if (!result)
			{
				var taskExecutionException = new TaskExecutionException(string.Format(CultureInfo.InvariantCulture, "Data Path '{0}' could not be opened: {1}", dataPath, errorText));
				Tracer.Critical("LugEnvironment", taskExecutionException);
				throw taskExecutionException;
			}
		}

		/// <summary>
		/// Same as OpenDataPath but returns false with the error text instead of throwing and
		/// tracing. On success the text is set to an empty string.
		/// </summary>
		public static bool TryOpenDataPath(string dataPath, out string errorText)
		{
			var result = false;
			errorText = string.Format(CultureInfo.InvariantCulture, "Data Path '{0}' could not be opened.", dataPath);
			lock (LockObject)
			{
				if (woorServer != null && globallyInitialized)
				{
					result = woorServer.OpenDataPath(ref errorText, dataPath);
				}
			}

			if (result)
			{
				errorText = string.Empty;
			}

			return result;
		}

		public static void CloseDataPath()
		{
			bool result;
			string errorText;
			lock (LockObject)
			{
				result = woorServer.CloseDataPath(out errorText);
			}

			if (!result)
			{
				var taskExecutionException = new TaskExecutionException(string.Format(CultureInfo.InvariantCulture, "Data Path could not be closed: {0}", errorText));
				Tracer.Critical("LugEnvironment", taskExecutionException);
				throw taskExecutionException;
			}
		}

		/// <summary>
		/// Returns the directory the backend currently has open, or throws with the server's error
		/// text.
		/// </summary>
		public static string RetrieveActiveDataPath()
		{
			bool result;
			string errorText, dataPath;

			lock (LockObject)
			{
				result = woorServer.GetActiveDataPath(out errorText, out dataPath);
			}

			if (!result)
			{
				var taskExecutionException = new TaskExecutionException(string.Format(CultureInfo.InvariantCulture, "Active data path could not be retrieved: {0}", errorText));
				Tracer.Critical("LugEnvironment", taskExecutionException);
				throw taskExecutionException;
			}

			return dataPath;
		}

		/// <summary>
		/// Passes no root work item, so the configuration step is skipped and the server is created
		/// with null.
		/// </summary>
		public static void InitLugEnvironment()
		{
			InitLugEnvironment(null);
		}

		public static void InitLugEnvironment(WorkItem rootWorkItem)
		{
			using (var ts = new TraceScope(RttOpCodes.LugConnectPlugInComponent.LugConnectPlugInBusinessModule.InitLugEnvironment, Thread.CurrentThread.Name))
			{
				string errorText = String.Empty;

				lock (LockObject)
				{
					// Only the first call creates the server. If that global initialization
					// failed, the server stays set with the flag false. Every later call then
					// throws without retrying until ShutdownLugEnvironment clears the server.
					if (woorServer == null)
					{
						// Resolves a missing assembly from this assembly's directory by the part
						// of the requested name before the first comma, e.g. "Foo, Version=…"
						// becomes "<dir>/Foo.dll"; returns null if that file does not exist. A new
						// handler is added each time the server is created and removed at shutdown.
						assemblyResolveHandler = (sender, args) =>
						{
							var applicationDirectoryPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
							var assemblyName = args.Name.Split(',')[0];
							var dll = System.IO.Path.Combine(applicationDirectoryPath, assemblyName + ".dll");

							if (!File.Exists(dll))
							{
								return null;
							}

							return Assembly.LoadFrom(dll);
						};
						AppDomain.CurrentDomain.AssemblyResolve += assemblyResolveHandler;

						if (rootWorkItem != null)
						{
							var configDBManager = rootWorkItem.Services.Get<IConfigDBManager>(true);
							// If the internal configuration database is null, no configuration
							// change is made.
							IConfigDataStorageConfiguration dataStorageConfiguration = configDBManager.ConfigDBIntern?.GetDataStorageConfiguration();

							if (dataStorageConfiguration != null)
							{
								// We want to get a remote server proxy for every foreign config store
								dataStorageConfiguration.UseRemoteProxyForForeignServers = true;
							}
						}

						woorServer = WOORServer.CreateInstance(rootWorkItem);
						// On failure the server writes its reason into errorText, which ends up in
						// the exception below.
						globallyInitialized = woorServer.InitializeGlobal(ref errorText);

						if (globallyInitialized)
						{
							// Metadata for all connections is built only after a successful global
							// initialization.
							stimMetadata = StimMetaGroup.CreateAllStimMeta(CDlGeneralMetaSupplement.eConnectAll);
						}
					}
				}

				// Checked after the lock is released; the thrown exception carries the server's
				// error text.
				if (!globallyInitialized)
				{
					var taskExecutionException = new TaskExecutionException(string.Format(CultureInfo.InvariantCulture, "LuG initialization failed: {0}", errorText));
					Tracer.Critical("LugEnvironment", taskExecutionException);
					throw taskExecutionException;
				}
			}
		}

		/// <summary>
		/// Deinitializes globally only if initialization had succeeded. The server and metadata are
		/// always disposed and cleared, so a later InitLugEnvironment starts over. A failed
		/// deinitialization is only traced as an error.
		/// </summary>
		public static void ShutdownLugEnvironment()
		{
			using (var ts = new TraceScope(RttOpCodes.LugConnectPlugInComponent.LugConnectPlugInBusinessModule.DeinitLugEnvironment, Thread.CurrentThread.Name))
			{

				var result = true;
				var errorText = string.Empty;
				lock (LockObject)
				{
					if (woorServer != null)
					{
						if (globallyInitialized && !woorServer.DeinitializeGlobal(ref errorText))
						{
							result = false;
						}

						globallyInitialized = false;
						woorServer.Dispose();
						woorServer = null;
					}

					if (assemblyResolveHandler != null)
					{
						AppDomain.CurrentDomain.AssemblyResolve -= assemblyResolveHandler;
						assemblyResolveHandler = null;
					}

					if (stimMetadata != null)
					{
						stimMetadata.Dispose();
						stimMetadata = null;
					}
				}

				if (!result)
				{
					Tracer.Error("LugEnvironment", string.Format(CultureInfo.InvariantCulture, "LuG shutdown failed: {0}", errorText));
				}
			}
		}

		public static bool HasMessagesInMessageList()
		{
			var messageList = MELIMessageList.GetMsgList();

			// True when the backend's message list holds at least one entry.
			return messageList.GetNumOfEntries() > 0;
		}

		public static string ComposeMessageTextsFromMessageList()
		{
			string messageText;
			// Returns an empty string when the combined text cannot be composed.
			if (MELIMessageList.GetMsgList().GetMultiMessageText(out messageText))
			{
				return messageText;
			}

			return string.Empty;
		}

		/// <summary>
		/// Copies backend message-list entries into resultList and resets the backend list
		/// afterwards. Entries whose text cannot be read are skipped, and so is any entry equal to
		/// one already in resultList. With no messages or a null resultList the method returns
		/// early and the backend list is not reset.
		/// </summary>
		public static void ExtractMessagesFromMessageList(IList<ProcessMessage> resultList)
		{
			if (!HasMessagesInMessageList() || resultList == null)
			{
				return;
			}

			var messageList = MELIMessageList.GetMsgList();
			// One buffer, passed by reference, is reused for every entry's text.
			string messageText = null;
			for (int i = 0; i < messageList.GetNumOfEntries(); i++)
			{
				var message = messageList[i];

				if (messageList.GetText(i, ref messageText))
				{
					// The id is the message number with a fixed prefix, zero-padded to five
					// digits: number 42 gives "LN00042".
					var messageToAdd = new ProcessMessage
					{
						Description = messageText,
						Reason = Reason.ProcessingRequest,
						Id = string.Format(CultureInfo.InvariantCulture, "LN{0:00000}", message.Number),
						Severity = ConvertMessageTypeToSeverity(message.Type),
					};

					if (!resultList.Any(m => AreMessagesEqual(m, messageToAdd)))
					{
						resultList.Add(messageToAdd);
					}
				}
			}

			messageList.Reset();
		}

		/// <summary>
		/// Blocks until this thread owns the mutex. It must be paired with FinishCurrentCall on the
		/// same thread, since a Mutex can only be released by its owner.
		/// </summary>
		public static void WaitForPendingCalls()
		{
			businessLogicExecutionMutex.WaitOne();
		}

		public static void FinishCurrentCall()
		{
			businessLogicExecutionMutex.ReleaseMutex();
		}

		/// <summary>
		/// Info and warning map directly; every other message type becomes Error.
		/// </summary>
		private static Severity ConvertMessageTypeToSeverity(MELIMessage.EMsgType type)
		{
			switch (type)
			{
				case MELIMessage.EMsgType.eNote:
					return Severity.Info;
				case MELIMessage.EMsgType.eWarning:
					return Severity.Warning;
			}

			return Severity.Error;
		}

		/// <summary>
		/// Two nulls are equal. Otherwise id, reason, severity, description, internal information
		/// and help-link text are compared ordinally; two missing help links compare as equal.
		/// </summary>
		private static bool AreMessagesEqual(ProcessMessage message1, ProcessMessage message2)
		{
			if (message1 == null && message2 == null)
			{
				return true;
			}

			if (message1 == null || message2 == null)
			{
				return false;
			}

			return string.CompareOrdinal(message1.Id, message2.Id) == 0 &&
				message1.Reason == message2.Reason &&
				message1.Severity == message2.Severity &&
				string.CompareOrdinal(message1.Description, message2.Description) == 0 &&
				string.CompareOrdinal(message1.InternalInformation, message2.InternalInformation) == 0 &&
				string.CompareOrdinal(message1.HelpLink?.OriginalString, message2.HelpLink?.OriginalString) == 0;
		}
	}
}
