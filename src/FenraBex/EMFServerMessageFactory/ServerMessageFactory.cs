/*
 * Reads a TSLV-encoded stream of server records and turns it into a list of message objects plus
 * two flags. GetMessages starts a TSLVReader on the stream and hands it to loadMessages.
 * loadMessages reads record headers in a loop and dispatches on the record type. Error, page
 * number, group path and server version records each become a message appended to messageList,
 * while logon and prompt info records only set the prompting flags. The loop ends on an
 * end-of-file or end-of-EM-file record. The list and both flags live on the instance and are never
 * reset, so a second GetMessages call on the same factory appends to the earlier results.
 */
using System.Collections;
using System.IO;

using AlraLios.Shared;
using AlraLios.FenraBex.TSLV;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.FenraBex.EMFServerMessageFactory
{
    public class ServerMessageFactory
    {
        /// <summary>
        /// Set to true when a prompt info record holds a nonzero byte; nothing sets it back to
        /// false.
        /// </summary>
        private bool parameterPromptingNeeded = false;
        /// <summary>
        /// Set to true when a logon info record holds a nonzero byte; nothing sets it back to
        /// false.
        /// </summary>
        private bool logonPromptingNeeded = false;
        /// <summary>
        /// Holds ServerMessage objects in stream order; a loader that runs out of data returns
        /// null, and that null is still appended.
        /// </summary>
        private ArrayList messageList = new ArrayList();

        /// <summary>
        /// Record type codes as read from each header. Members after EMServerErrorRecord number on
        /// from 500, so EMPageNumberRecord is 501, EMGroupPathRecord 502, EMServerVersionRecord 512
        /// and EMEndOfEMFileRecord 517, while EPEndOfFileRecord is 0.
        /// </summary>
        private enum EMRecordType
        {
            EPEndOfFileRecord = 0,
            EMServerErrorRecord = 500,
            EMPageNumberRecord,
            EMGroupPathRecord,
            EMLogonInfoHeader,
            EMLogonInfoRecord,
            EMWebLogInfoHeader,
            EMWebLogInfoRecord,
            EMPromptInfoHeader,
            EMPromptInfoRecord,
            EMSelectionFormula,
            EMCookieInfoHeader,
            EMCookieInfoRecord,
            EMServerVersionRecord,
			EMPrinterInfoRecord,
            EMExportFormatHeader,
            EMExportFormatRecord,
            EMBoolSearchRecord,
            EMEndOfEMFileRecord,
            EMParameterValueRecord,
            EMAPSLogonInfoRecord,
            EMAuthenticationTypeRecord,
            EMEnd = 599,
        }

        public ServerMessageFactory()
        {}

        public bool ParameterPromptingNeeded
        {
            get { return parameterPromptingNeeded; }
        }

        public bool LogonPromptingNeeded
        {
            get { return logonPromptingNeeded; }
        }

        /// <summary>
        /// Returns the shared messageList when an end record is reached, or null if the stream ends
        /// first; records read before that point still remain in messageList.
        /// </summary>
        public ArrayList GetMessages(Stream stream)
        {
            TSLVReader tslvReader = new TSLVReader();
            tslvReader.InitRead(stream);
            if (loadMessages(tslvReader) == false)
                return null;
            return messageList;
        }
        /// <summary>
        /// Returns true only on an end record and false when ReadHeader reports end of stream.
        /// Types without a case, such as the header records and EMSelectionFormula, add nothing to
        /// the list.
        /// </summary>
        private bool loadMessages(TSLVReader tslvReader)
        {
            bool eof = false;
            while (true)
            {
                TSLVHeaderData tslvHeader = tslvReader.ReadHeader(ref eof, true);
                if (eof != false) return false;
                switch (tslvHeader.recordType)
                {
                case (int)EMRecordType.EPEndOfFileRecord:
                case (int)EMRecordType.EMEndOfEMFileRecord:
                    {
                        return true;
                    }
                case (int)EMRecordType.EMServerErrorRecord:
                    {
                        messageList.Add(loadErrorMessage(tslvReader));
                        break;
                    }
                case (int)EMRecordType.EMPageNumberRecord:
                    {
                        messageList.Add(loadPageNumber(tslvReader));
                        break;
                    }
                case (int)EMRecordType.EMGroupPathRecord:
                    {
                        messageList.Add(loadGroupPath(tslvReader));
                        break;
                    }
                case (int)EMRecordType.EMServerVersionRecord:
                    {
                        messageList.Add(loadServerVersion(tslvReader));
                        break;
                    }
                case (int)EMRecordType.EMLogonInfoRecord:
                    {
                        checkLogonInfoRecordForIsNeeded(tslvReader);
                        break;
                    }
                case (int)EMRecordType.EMPromptInfoRecord:
                    {
                        checkPromptInfoRecordForIsNeeded(tslvReader);
                        break;
                    }
                }
                if (eof)
                    return false;
            }
        }
        /// <summary>
        /// Reads the error code with Read16_32 and then the message text, returning null as soon as
        /// either read hits end of stream.
        /// </summary>
        private ServerMessage loadErrorMessage(TSLVReader tslvReader)
        {
            bool eof = false;
            ServerErrorMessage message = new ServerErrorMessage();
            message.ErrorCode = tslvReader.Read16_32(ref eof);
            if (eof) return null;

            message.ErrorMsg = tslvReader.ReadString(ref eof);
            if (eof) return null;

            return message;
        }
        /// <summary>
        /// Reads GroupLevel, then that many path entries, then the group name. With GroupLevel 2
        /// the array has length 3: entries 0 and 1 are read from the stream, and entry 2 keeps its
        /// default of 0.
        /// </summary>
        private ServerMessage loadGroupPath(TSLVReader tslvReader)
        {
            bool eof = false;
            ServerGroupPathMessage message = new ServerGroupPathMessage();
            message.GroupLevel = tslvReader.Read8_16(ref eof);
            if (eof) return null;

            message.GroupPath = new int[message.GroupLevel + 1];
            for (int i = 0; i < message.GroupLevel; ++ i)
            {
                message.GroupPath[i] = tslvReader.Read16_32(ref eof);
                if (eof) return null;
            }

            message.GroupName = tslvReader.ReadString(ref eof);
            if (eof) return null;

            return message;
        }
        private ServerMessage loadPageNumber(TSLVReader tslvReader)
        {
            bool eof = false;
            ServerPageNumberMessage message = new ServerPageNumberMessage();
            message.PageNumber = tslvReader.Read16_32(ref eof);
            if (eof) return null;

            return message;
        }
        /// <summary>
        /// The version is read as an unsigned 16-bit value.
        /// </summary>
        private ServerMessage loadServerVersion(TSLVReader tslvReader)
        {
            bool eof = false;
            ServerVersionMessage message = new ServerVersionMessage();
            message.ServerVersion = tslvReader.ReadUInt16(ref eof);
            if (eof) return null;

            return message;
        }       
        /// <summary>
        /// Reads the prompt count as an unsigned 16-bit value and wraps it in a header message, or
        /// returns null at end of stream.
        /// </summary>
        private ServerMessage loadPromptInfoHeader(TSLVReader tslvReader)
        {
            bool eof = false;
            ServerPromptInfoHeaderMessage message = new ServerPromptInfoHeaderMessage();
            message.NumberOfPrompts = tslvReader.ReadUInt16(ref eof);
            if (eof) return null;

            return message;
        }
        /// <summary>
        /// Reads the logon count the same way as loadPromptInfoHeader reads the prompt count.
        /// </summary>
        private ServerMessage loadLogonInfoHeader(TSLVReader tslvReader)
        {
            bool eof = false;
            ServerLogonInfoHeaderMessage message = new ServerLogonInfoHeaderMessage();
            message.NumberOfLogons = tslvReader.ReadUInt16(ref eof);
            if (eof) return null;

            return message;
        }
        
		/// <summary>
		/// Reads a single byte. Any nonzero value marks parameter prompting as needed, while zero
		/// or end of stream leaves the flag as it was.
		/// </summary>
		private void checkPromptInfoRecordForIsNeeded(TSLVReader tslvReader)
		{
			/* Are there prompts in the file? */
			bool eof = false;
			byte bPromptInfoRecord = tslvReader.ReadByte(ref eof);
			if (eof)
				return;

			if (bPromptInfoRecord != 0)
				parameterPromptingNeeded = true;
		}

		/// <summary>
		/// Reads a single byte. Any nonzero value marks logon prompting as needed, while zero or
		/// end of stream leaves the flag unchanged.
		/// </summary>
		private void checkLogonInfoRecordForIsNeeded(TSLVReader tslvReader)
		{
			/* Is there a logon info record in the file? */
			bool eof = false;
			byte bLogonInfoRecord = tslvReader.ReadByte(ref eof);
			if (eof)
				return;

			if (bLogonInfoRecord != 0)
				logonPromptingNeeded = true;
		}
}
}
