/*
 * Stand-in for the native engine's session: global start and end (which loads the metadata),
 * per-thread start and end, and the data path, a folder holding one client database, which the
 * store opens. The active data path is the folder opened last; it stays active after it is
 * closed, so a later request that names no path opens it again.
 */
using System;
using System.IO;
using System.Text.Json;
using Torderel.Pws.Lug.Engine.Meta;
using Torderel.Pws.Lug.Engine.Store;

namespace Torderel.Pws.Lug.Engine
{
    public static class Session
    {
        private static readonly object sync = new object();
        private static bool globallyInitialized;
        private static string activeDataPath;
        [ThreadStatic] private static bool threadInitialized;

        public static bool InitializeGlobal(out string errorText)
        {
            lock (sync)
            {
                if (globallyInitialized)
                    return Fail(out errorText, "The engine is already initialized.");
                try
                {
                    _ = Metadata.Root;
                }
                catch (Exception e)
                {
                    return Fail(out errorText, $"The metadata could not be loaded from '{Metadata.FilePath}': {e.Message}");
                }
                globallyInitialized = true;
                errorText = string.Empty;
                return true;
            }
        }

        public static bool DeinitializeGlobal(out string errorText)
        {
            lock (sync)
            {
                if (!globallyInitialized)
                    return Fail(out errorText, "The engine is not initialized.");
                if (DataStore.IsOpen)
                    CloseDataPath(out errorText);
                globallyInitialized = false;
                errorText = string.Empty;
                return true;
            }
        }

        public static bool InitializeThread(out string errorText)
        {
            lock (sync)
            {
                if (!globallyInitialized)
                    return Fail(out errorText, "The engine is not initialized.");
                if (threadInitialized)
                    return Fail(out errorText, "The thread is already initialized.");
                threadInitialized = true;
                errorText = string.Empty;
                return true;
            }
        }

        public static bool DeinitializeThread(out string errorText)
        {
            if (!threadInitialized)
                return Fail(out errorText, "The thread is not initialized.");
            threadInitialized = false;
            errorText = string.Empty;
            return true;
        }

        /// <summary>Opens the client database in the folder (closing one that is open) and makes it the active path.</summary>
        public static bool OpenDataPath(string folder, out string errorText)
        {
            lock (sync)
            {
                if (!threadInitialized)
                    return Fail(out errorText, "The thread is not initialized.");
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                    return Fail(out errorText, $"The data path '{folder}' is no folder.");
                try
                {
                    DataStore.Open(folder);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is JsonException)
                {
                    return Fail(out errorText, $"The data path '{folder}' could not be opened: {e.Message}");
                }
                activeDataPath = Path.GetFullPath(folder);
                errorText = string.Empty;
                return true;
            }
        }

        public static bool CloseDataPath(out string errorText)
        {
            lock (sync)
            {
                if (!DataStore.IsOpen)
                    return Fail(out errorText, "No data path is open.");
                DataStore.Close();
                errorText = string.Empty;
                return true;
            }
        }

        /// <summary>The folder opened last, or null if none was opened since the process started.</summary>
        public static string ActiveDataPath
        {
            get { lock (sync) return activeDataPath; }
        }

        private static bool Fail(out string errorText, string text)
        {
            errorText = text;
            return false;
        }
    }
}
