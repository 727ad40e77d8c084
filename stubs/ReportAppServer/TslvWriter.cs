// Stand-in for the native report engine's page and group tree streams: writes TSLV records, and the
// group tree of a report as the ETF stream that 041's TotallerTreeFactory reads.
//
// TSLV layout (all numbers little-endian; TSLVReader in 041 reads the same):
//   record header: int16 recordType, int16 schema, int32 length of the value in bytes (8 bytes in all,
//                  TSLVHeaderData.headerLength = 8, byteValueLength = the int32)
//   Read8_16 / Write8_16:   int16          Read16_32 / Write16_32: int32
//   ReadInt32, ReadUInt32, ReadTwip: 4 bytes   ReadByte: 1 byte
//   ReadString: int32 count of UTF-16 code units, then the UTF-16LE code units (no terminator)
//   a stream ends with a record of type 0 and no value.
// ETF (group tree), as TotallerTreeFactory.loadETF reads it:
//   400 totaller: Write8_16 number of group levels, UInt32 mask of visible levels (bit n = level n),
//       Write16_32 number of top-level groups;
//   then level by level, parents before children: 402 level start (Write8_16 level, byte 0x01 =
//       children already sent), the 401 group nodes (Write8_16 level, string group name, level x
//       Write16_32 group path, Write16_32 number of children), 403 level end; then 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.StandIn
{
    public class TslvWriter
    {
        readonly MemoryStream output = new MemoryStream();
        MemoryStream value;
        short type, schema;

        public void StartRecord(short recordType, short recordSchema = 0)
        {
            type = recordType;
            schema = recordSchema;
            value = new MemoryStream();
        }

        public void EndRecord()
        {
            var w = new BinaryWriter(output);
            w.Write(type);
            w.Write(schema);
            w.Write((int)value.Length);
            value.WriteTo(output);
            value = null;
        }

        public void Write8_16(short v) => value.Write(BitConverter.GetBytes(v), 0, 2);
        public void Write16_32(int v) => value.Write(BitConverter.GetBytes(v), 0, 4);
        public void WriteUInt32(uint v) => value.Write(BitConverter.GetBytes(v), 0, 4);
        public void WriteByte(byte v) => value.WriteByte(v);

        public void WriteString(string s)
        {
            s = s ?? "";
            Write16_32(s.Length);
            var bytes = Encoding.Unicode.GetBytes(s);
            value.Write(bytes, 0, bytes.Length);
        }

        public byte[] Finish()
        {
            StartRecord(0);
            EndRecord();
            return output.ToArray();
        }

        /// <summary>The group tree under root (a node of RowsetController.GetTotallerNode) as an ETF stream.</summary>
        public static byte[] GroupTree(ISCRTotallerNode root, int groupLevels)
        {
            var w = new TslvWriter();
            w.StartRecord(400);
            w.Write8_16((short)groupLevels);
            w.WriteUInt32(uint.MaxValue);
            w.Write16_32(root.Children.Count);
            w.EndRecord();
            var level = new List<ISCRTotallerNode> { root };
            for (short depth = 1; depth <= groupLevels; depth++)
            {
                var next = new List<ISCRTotallerNode>();
                w.StartRecord(402);
                w.Write8_16(depth);
                w.WriteByte(0x01);
                w.EndRecord();
                foreach (var parent in level)
                    foreach (ISCRTotallerNode node in parent.Children)
                    {
                        w.StartRecord(401);
                        w.Write8_16(depth);
                        w.WriteString(node.Name);
                        for (int i = 0; i < depth; i++) w.Write16_32(node.GroupPath[i]);
                        w.Write16_32(node.Children.Count);
                        w.EndRecord();
                        next.Add(node);
                    }
                w.StartRecord(403);
                w.EndRecord();
                level = next;
            }
            return w.Finish();
        }
    }
}
