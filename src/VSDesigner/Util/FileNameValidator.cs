/*
 * Checks whether a report file name, with or without a directory path, is usable, and can show an
 * error message box. The Validate overloads choose the route: with a directory, ValidateFileName
 * checks the name and then ValidateFilePath checks the directory. Without one, any directory part
 * makes the input invalid. The two Show methods build the message from the printable invalid
 * characters.
 */
namespace AlraLios.VSDesigner.Util
{
	using System;
	using System.Windows.Forms;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Globalization;
	using AlraLios.FenraBex.Design;

	internal class FileNameValidator
	{
		/// <summary>
		/// Passes false for bVsStrict, so '&amp;' is allowed in the name.
		/// </summary>
		static internal bool Validate(string filepath, bool bDirectoryPathIncluded, bool bShowMessage)
		{
			return Validate(filepath, bDirectoryPathIncluded, bShowMessage, false);
		}

		static internal bool Validate(string filepath, bool bDirectoryPathIncluded, bool bShowMessage, bool bVsStrict)
		{
			// filepath cannot be null or empty
			if (string.IsNullOrEmpty(filepath))
				return false;
		
			// Directory path specified
			if (bDirectoryPathIncluded)
			{
				// if the directory path is included
				// then validate the directory and the filename

				bool bRet;

				// call ValidateFileName
				bRet = ValidateFileName(filepath, bShowMessage, bVsStrict);
				// Returns on the first failure, so the directory is only checked once the name has
				// passed.
				if (!bRet)
					return bRet;

				return ValidateFilePath(filepath, bShowMessage);                  
			}
			else
			{
				// the directory path is not included (ie, buttons.rpt). 
				// validate the first character of the file path
				// validate the filename

				try
				{
					// For a bare name such as buttons.rpt this is empty, but for sub\buttons.rpt
					// it is sub, so the input is rejected.
					string directoryPath = System.IO.Path.GetDirectoryName(filepath);

					if (!string.IsNullOrEmpty(directoryPath))
					{
						if (bShowMessage)
							ShowInvalidFileNameMessage(bVsStrict);
						return false;
					}
					else
						return ValidateFileName(filepath,bShowMessage, bVsStrict);
				}
				catch (System.IO.PathTooLongException path)
				{
					// Shows the exception's own text as the message, with the usual title.
					MessageBox.Show(path.Message, VSShellSys.GetString("IDS_INVALIDREPORTFILENAME_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				catch(ArgumentException)
				{
					ShowInvalidFileNameMessage(bVsStrict);
					return false;
				}
			}
		}
		
		static private bool ValidateFileName(string str, bool bShowMessage, bool bVsStrict)
		{
			// filePath cannot be empty
			if (string.IsNullOrEmpty(str))
				return false;
		
			try
			{
				bool bValid = true;
				char directorySeparator = System.IO.Path.DirectorySeparatorChar;
				char altDirectorySeparatorChar = System.IO.Path.AltDirectorySeparatorChar;

				// Keeps only the part after the last separator, so for C:\r\a.rpt the checks below
				// see a.rpt.
				string fileName = System.IO.Path.GetFileName(str);
				
				// get the filename and check if it's a valid file path
				if (fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
				{
					bValid = false;
				}

				// check for invalid characters;
				// directory separators and * are always invalid.
				// & is invalid in VS
				if (fileName.IndexOf(directorySeparator) != -1 || fileName.IndexOf(altDirectorySeparatorChar) != -1 || 
					fileName.IndexOf("*") != -1 || (bVsStrict && fileName.IndexOf("&") != -1))
				{
					// When this branch is taken, the reserved-name checks in the else branch are
					// skipped.
					bValid = false;
				}
				else
				{
					// Strips the extension so reserved device names are caught with any extension,
					// e.g. aux.rpt becomes aux and is rejected.
					if (System.IO.Path.HasExtension(fileName))
						fileName = System.IO.Path.GetFileNameWithoutExtension(fileName);

					// Lower-casing lets the case-sensitive regexes below match COM1 as well as
					// com1.
					fileName = fileName.ToLower(CultureInfo.InvariantCulture);

					if (string.Compare(fileName, "con", true, CultureInfo.InvariantCulture) == 0 ||
						string.Compare(fileName, "aux", true, CultureInfo.InvariantCulture) == 0 || 
						string.Compare(fileName, "prn", true, CultureInfo.InvariantCulture) == 0)
					{
						bValid = false;
					}
					else if (Regex.IsMatch(fileName, @"^com\d$"))
					{
						bValid = false;
					}
					else if (Regex.IsMatch(fileName, @"^lpt\d$"))
					{
						bValid = false;
					}
				}

				// The message is shown once, after all checks, however many of them failed.
				if (!bValid && bShowMessage)
				{
					ShowInvalidFileNameMessage(bVsStrict);
				}
                return bValid;
			}
			catch (ArgumentException)
			{
				// An ArgumentException from the Path calls counts as an invalid name.
				if (bShowMessage)
				{
					ShowInvalidFileNameMessage(bVsStrict);
				}
				return false;
			}
		}

		/// <summary>
		/// Only the directory part is checked, for invalid path characters; a null directory, as
		/// for a root path, passes.
		/// </summary>
		static private bool ValidateFilePath(string str, bool bShowMessage)
		{
			// an empty filePath is accepted
			if (string.IsNullOrEmpty(str))
				return true;
			
			try
			{
				bool bValid = true;

				// Get the directory path and check for invalid chars
				string directoryPath = System.IO.Path.GetDirectoryName(str);

				if (directoryPath != null && directoryPath.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >=0)
				{
					if (bShowMessage)
					{
						ShowInvalidPathMessage();
					}

					bValid = false;
				}
				return bValid;
			}
			catch (System.IO.PathTooLongException path)
			{
				MessageBox.Show(path.Message, VSShellSys.GetString("IDS_INVALIDREPORTFILENAME_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			catch (ArgumentException)
			{
				if (bShowMessage)
				{
					ShowInvalidPathMessage();
				}
				return false;
			}
		}

		static private void ShowInvalidFileNameMessage(bool bVsStrict)
		{
			// Characters below 32 are control characters, so they are left out of the displayed
			// list.
			char[] invalidchrs = System.IO.Path.GetInvalidFileNameChars();
			StringBuilder sb = new StringBuilder();
			foreach (char chr in invalidchrs)
			{
				if (chr >= (char)32)
					sb.Append(chr);
			}

			if (bVsStrict)
				sb.Append('&');

			MessageBox.Show(string.Format(VSShellSys.GetString("IDS_INVALIDREPORTFILENAME", sb.ToString()), new object[0]), VSShellSys.GetString("IDS_INVALIDREPORTFILENAME_TITLE"), 
				MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		static private void ShowInvalidPathMessage()
		{
			// Lists invalid path characters rather than file-name characters, under the same
			// message id.
			char[] invalidchrs = System.IO.Path.GetInvalidPathChars();
			StringBuilder sb = new StringBuilder();
			foreach (char chr in invalidchrs)
			{
				if (chr >= (char)32)
					sb.Append(chr);
			}

			MessageBox.Show(string.Format(VSShellSys.GetString("IDS_INVALIDREPORTFILENAME", sb.ToString()), new object[0]), VSShellSys.GetString("IDS_INVALIDREPORTFILENAME_TITLE"),
				MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
