/*
 * Wraps the System.IO path and file calls used across the program. Paths are built by putting a
 * base folder first and then joining the given parts with Path.Combine. The base folder is the
 * current working directory, the entry assembly's folder, or LocalApplicationData plus the
 * application folder. Folder creation skips existing targets, and files, folders or URLs are
 * passed to the shell through Process.Start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace TorneVel.QR.Common
{
    static class FileUtil
    {
        /// <summary>
        /// Read once, when the class is first used.
        /// </summary>
        private static readonly String LOCAL_APPLICATION_DATA = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        private const String APPLICATION_NAME = "LanneLio";

        private static String getExeDir()
        {
            return getDirectoryName(Assembly.GetEntryAssembly().Location);
        }

        public static String getFileName(String path)
        {
            return Path.GetFileName(path);
        }

        public static String getDirectoryName(String path)
        {
            return Path.GetDirectoryName(path);
        }

        /// <summary>
        /// FileInfo.Exists is true only for an existing file, so a directory path gives false here.
        /// </summary>
        public static Boolean exist(String path)
        {
            var info = new FileInfo(path);
            return info.Exists;
        }

        /// <summary>
        /// Creates the folder that will hold the file at path; an existing file implies its folder
        /// exists, so nothing is done then.
        /// </summary>
        public static void createFileDirs(String path)
        {
            if (exist(path))
            {
                return;
            }
            createDirs(getDirectoryName(path));
        }

        public static void createDirs(String path)
        {
            if (exist(path))
            {
                return;
            }
            // CreateDirectory also creates missing parent folders and returns without error when
            // the folder already exists.
            Directory.CreateDirectory(path);
        }

        public static String combinePathCur(String path)
        {
            return combinePathCur(new String[] { path });
        }

        public static String combinePathCur(String[] path)
        {
            // Environment.CurrentDirectory is read on each call, so the result follows any later
            // change of the working directory.
            var list = new List<String>() { Environment.CurrentDirectory };
            list.AddRange(path);
            return combinePath(list.ToArray());
        }

        public static String combinePathExe(String path)
        {
            return combinePathExe(new String[] { path });
        }

        public static String combinePathExe(String[] path)
        {
            var list = new List<String>() { getExeDir() };
            list.AddRange(path);
            return combinePath(list.ToArray());
        }

        public static String combinePathUser(String path)
        {
            return combinePathUser(new String[] { path });
        }

        public static String combinePathUser(params String[] path)
        {
            // Gives paths such as LocalApplicationData\LanneLio\settings.xml for the input
            // "settings.xml".
            var list = new List<String>() { LOCAL_APPLICATION_DATA, APPLICATION_NAME };
            list.AddRange(path);
            return combinePath(list.ToArray());
        }

        public static String combinePath(String parent_path, String path)
        {
            return combinePath(new String[] { parent_path, path });
        }

        public static String combinePath(String[] paths)
        {
            // Path.Combine drops every part before a rooted one, so an absolute path in the input
            // replaces the base folder.
            return Path.Combine(paths);
        }

        public static void openDir(String path)
        {
            // Hands the path to the shell, which opens it with its associated program.
            Process.Start(path);
        }
        
        public static void openUrl(String path)
        {
            Process.Start(path);
        }
        
    }
}
