/*
 * Provides helpers over COM for project migration: expanding %NAME% environment-variable
 * references in a path, finding a path's parent or containing directory, and copying a file into a
 * backup folder. Results come back through out parameters. The path helpers swallow exceptions and
 * fall back to the input or to an empty string. BackupFile reports failures in an error message
 * box instead of throwing, so callers get no error signal.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner.Wizard
{
	[Guid("C0A450A4-974F-46AD-A86B-ADC9C115425E"), ComVisible(true)]
    [CLSCompliant(true)]
	public class ProjectMigrationHelper : CRVsPackageLib.IProjectMigrationHelper
	{
        internal static char EnvironmentVariableDelimiter = '%';

		public ProjectMigrationHelper()
		{
		}

		public void ReplaceEnvironmentVariable(string path, out string updatedPath)
		{
			// Set first so every early exit, including null or empty input, hands back the path
			// unchanged.
			updatedPath = path;
			if ((path == null) || (path.Length == 0))
				return;

			Hashtable hash = new Hashtable();

			// now let's go get all the enviroment variables
			try
			{
				int i = path.Length - 1;
				int j;
				// Scans right to left, pairing each '%' with the nearest '%' before it. For
				// "a%b%c%", it pairs indices 5 and 3 to give key "c" and token "%c%", then finds
				// the '%' at index 1 with no partner, so "%b" stays as text.
				while (i >= 0 && (j = path.LastIndexOf(EnvironmentVariableDelimiter, i)) >= 0)
				{
					i = j - 1; // skip the closing delimiter since delimiters are single char
					int iSafteyCheckForUnclosedEnv = path.LastIndexOf(EnvironmentVariableDelimiter, i);
					if ((iSafteyCheckForUnclosedEnv >= 0) && (j >= 0) && (iSafteyCheckForUnclosedEnv < j))
					{
						i = iSafteyCheckForUnclosedEnv - 1;
						string key = path.Substring(iSafteyCheckForUnclosedEnv + 1, j - iSafteyCheckForUnclosedEnv - 1);
						string replace = path.Substring(iSafteyCheckForUnclosedEnv, j - iSafteyCheckForUnclosedEnv + 1);
						try
						{
							// The ContainsKey check skips repeated tokens, since Hashtable.Add
							// would throw on a duplicate; one entry is enough because Replace
							// swaps every occurrence.
							if (key != null && !hash.ContainsKey(replace))
							{
								// retrieve the value
								string val = Environment.GetEnvironmentVariable(key);
								// Variables that are not set are left as literal %NAME% text.
								if (val != null)
								{
									// put it into the hash
									hash.Add(replace, val);
								}
							}
						}
						catch(System.Security.SecurityException)
						{
							// no permissions to access the environment block, just return
							break;
						}
					}
				}
			}
			catch(ArgumentOutOfRangeException)
			{
			}


			// iterate through the hash table
			foreach(DictionaryEntry entry in hash)
			{
				// Substitution happens only after the scan, so a value that contains '%' is not
				// expanded again.
				updatedPath = updatedPath.Replace((string)entry.Key, (string)entry.Value);
			}
		}

		public void GetParentDirectory(string path, out string parentPath)
		{
			parentPath = string.Empty;
			try
			{
                // Directory.GetParent returns null for a root such as "C:\", and the path itself
                // is then returned; invalid input throws, and the caught exception leaves an empty
                // string.
                DirectoryInfo directoryInfo = System.IO.Directory.GetParent(path);
                if (null != directoryInfo && directoryInfo.FullName.Length > 0)
                    parentPath = directoryInfo.FullName;
                else
                    parentPath = path; 
			}
			catch(Exception)
			{
			}
		}

        public void GetDirectoryPath(string path, out string directoryPath)
        {
            directoryPath = string.Empty;
            try
            {
                // GetDirectoryName gives null for a root and "" for a bare name, so "b.txt" yields
                // "b.txt" while "C:\a\b.txt" yields "C:\a".
                directoryPath = System.IO.Path.GetDirectoryName(path);
                if (directoryPath == null || directoryPath.Length == 0)
                    directoryPath = path;
            }
            catch (Exception) { }
        }

		public void BackupFile(string fileName, string destinationDirectory)
		{
			// Missing arguments return silently, with no message box.
			if ((fileName == null) || (fileName.Length == 0) || (destinationDirectory == null) || (destinationDirectory.Length == 0))
				return;

			bool errorOccured = false;
			string errorMessage = string.Empty;

			try
			{
				if (!System.IO.Directory.Exists(destinationDirectory))
				{
					System.IO.Directory.CreateDirectory( destinationDirectory );
				}

				// An existing backup with the same file name is overwritten.
				bool replaceExisting = true;
				string destFileName = System.IO.Path.Combine(destinationDirectory, System.IO.Path.GetFileName(fileName));
				System.IO.File.Copy(fileName, destFileName, replaceExisting);
			}
            catch (System.UnauthorizedAccessException)
            {
                // The specific catches must come before the general one; each message names the
                // destination directory.
                errorMessage = VSShellSys.GetString("IDS_PROJCONVERSION_ERROR_ACCESSERROR", destinationDirectory);
                errorOccured = true;
            }
			catch(System.IO.PathTooLongException)
			{
				errorMessage = VSShellSys.GetString("IDS_PROJCONVERSION_ERROR_PATHTOOLONG", destinationDirectory);
				errorOccured = true;
			}
			catch(Exception exc)
			{
				errorMessage = VSShellSys.GetString("IDS_PROJCONVERSION_ERROR_CREATE", destinationDirectory, exc.Message);
				errorOccured = true;
			}

			if (errorOccured)
			{
				string caption = VSShellSys.GetString("IDS_PROJCONVERSION");
				// No owner window is passed, and nothing is rethrown, so this box is the only
				// report of the failure.
				MessageBox.Show(null, errorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
