/*
 * Tests exporting a report file as a mail message and as an Exchange folder post, and the error
 * raised when a message has no recipients. Each sent message is written as an .eml file into
 * ExportDestinations.Folder, and the tests find their own message there by a unique text they put
 * into it.
 */
using System;
using System.IO;
using System.Linq;
using AlraLios.FenraBex.Engine;
using Xunit;

namespace AlraLios.Tests
{
    public class EngineMessageTests
    {
        /// <summary>
        /// Writes a small two-line CSV under a new GUID-based name in the temp folder and returns
        /// its path, so each test attaches its own file.
        /// </summary>
        static string ExportedFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(path, "Name,Credit\nAnn,12.5\n");
            return path;
        }

        /// <summary>
        /// Reads every .eml in the destination folder and returns the one containing the text, or
        /// null if none does; SingleOrDefault throws if two messages contain it, so callers pass a
        /// GUID-bearing text.
        /// </summary>
        static string MessageWith(string text)
        {
            return Directory.GetFiles(AlraLios.Stubs.ExportDestinations.Folder, "*.eml")
                .Select(File.ReadAllText).SingleOrDefault(m => m.Contains(text));
        }

        [Fact]
        public void SendsAnExportAsAMailMessage()
        {
            string subject = "Sales " + Guid.NewGuid();
            var message = new MAPIMessage { To = "ann@example.org", CC = "bo@example.org", Subject = subject, Message = "Attached.", FileName = ExportedFile(), FormatName = "CSV" };
            message.Send();

            string mail = MessageWith(subject);
            Assert.Contains("To: ann@example.org", mail);
            Assert.Contains("Cc: bo@example.org", mail);
            // The attachment is compared as Base64 of the file's bytes; CRLFs are removed first so
            // that a Base64 body broken over several lines still matches.
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(message.FileName)), mail.Replace("\r\n", ""));
        }

        [Fact]
        public void PostsAnExportToAnExchangeFolder()
        {
            string folder = "Public Folders/Reports/" + Guid.NewGuid();
            new ExchangeMessage { FolderPath = folder, Profile = "Ann", FileName = ExportedFile() }.Send();

            // The folder path carries a GUID, so it both identifies the message and must reappear
            // in its X-Folder header.
            Assert.Contains("X-Folder: " + folder, MessageWith(folder));
        }

        [Fact]
        public void AMessageWithoutRecipientsEndsInAnInvalidExportOptionsError()
        {
            var message = new MAPIMessage { Subject = "none", FileName = ExportedFile() };
            // Only a subject and file are set, with neither To nor CC, so Send must fail with the
            // InvalidExportOptions error id.
            var e = Assert.Throws<EngineException>(() => message.Send());
            Assert.Equal(EngineExceptionErrorID.InvalidExportOptions, e.ErrorID);
        }
    }
}
