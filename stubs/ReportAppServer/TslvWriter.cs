// Stand-in for the native report engine's page and group tree streams: writes TSLV records, and the
// group tree of a report as the ETF stream that 041's TotallerTreeFactory reads.
//
// TSLV layout: the one that 041's TSLVReader reads and describes at its top (record header int16 type,
// int16 schema, int32 value length; 8_16 and 16_32 in their short or long form; strings UTF-16LE
// ended by 0x0000); a stream ends with a record of type 0 and no value.
// ETF (group tree), as TotallerTreeFactory.loadETF reads it:
//   400 totaller: 8_16 number of group levels, UInt32 mask of visible levels (bit n = level n),
//       16_32 number of top-level groups;
//   then level by level, parents before children: 402 level start (8_16 level, byte 0x01 =
//       children already sent), the 401 group nodes (8_16 level, string group name, level x
//       16_32 group path, 16_32 number of children), 403 level end; then 0.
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

        public void Write8_16(int v)
        {
            if (v > 0x7f) value.WriteByte((byte)(0x80 | v >> 8));
            value.WriteByte((byte)v);
        }

        public void Write16_32(int v)
        {
            if (v > 0x7fff) WriteUInt16(0x8000 | v >> 16);
            WriteUInt16(v & 0xffff);
        }

        void WriteUInt16(int v) => value.Write(BitConverter.GetBytes((ushort)v), 0, 2);
        public void WriteInt32(int v) => value.Write(BitConverter.GetBytes(v), 0, 4);
        public void WriteUInt32(uint v) => value.Write(BitConverter.GetBytes(v), 0, 4);
        public void WriteByte(byte v) => value.WriteByte(v);
        public void WriteTwipPoint(int x, int y) { WriteInt32(x); WriteInt32(y); }

        public void WriteString(string s)
        {
            var bytes = Encoding.Unicode.GetBytes((s ?? "") + "\0");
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
            w.Write8_16(groupLevels);
            w.WriteUInt32(uint.MaxValue);
            w.Write16_32(root.Children.Count);
            w.EndRecord();
            var level = new List<ISCRTotallerNode> { root };
            for (int depth = 1; depth <= groupLevels; depth++)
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
