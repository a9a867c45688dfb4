/*
 * Splits a maintenance byte reply into ID-tagged blocks. Each block is an ID byte, an enable byte
 * (1 means enabled), a size byte and then that many value bytes. The value bytes are read
 * big-endian into Value, and the bytes themselves are kept in RawData. For example, 0x10 0x01 0x02
 * 0x01 0x2C gives ID 16, enabled, value 300.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance
{
    public class BrInfoMaintenanceToBlockDataParser
    {
        public static List<BrInfoMaintenaceBlockData> Parse(byte[] brInfoMaintenanceRawData)
        {
            try
            {
                List<BrInfoMaintenaceBlockData> returnValue = new List<BrInfoMaintenaceBlockData>();

                // Reading stops at an 0xFF ID or at the end of the array. A size byte that runs
                // past the end just yields a shorter value.
                for (int index = 0; index < brInfoMaintenanceRawData.Length;)
                {
                    var id = brInfoMaintenanceRawData[index++];
                    if (id == 0xFF)
                    {
                        // マジックナンバー 0xFFは不正定義値にあたる
                        break;
                    }

                    var isEnable = brInfoMaintenanceRawData[index++] == 1;
                    var valueDataSize = brInfoMaintenanceRawData[index++];

                    BrInfoMaintenaceBlockDataValue value = BrInfoMaintenanceToBlockDataParser.GetValueDataFromByteArray(brInfoMaintenanceRawData, index, valueDataSize);
                    index += valueDataSize;

                    returnValue.Add(new BrInfoMaintenaceBlockData(id, isEnable, value));
                }

                return returnValue;
            }
            catch (Exception)
            {
                // A header cut short or a null array throws, and then every block is dropped,
                // including ones already read.
                return new List<BrInfoMaintenaceBlockData>();
            }
        }

        private static BrInfoMaintenaceBlockDataValue GetValueDataFromByteArray(byte[] dataArray, int startIndex, int size)
        {
            byte[] data = dataArray.Skip(startIndex).Take(size).ToArray();

            // Only values of up to four bytes fit in the int, while RawData keeps all the bytes.
            int retVal = 0;
            foreach (var item in data)
            {
                retVal *= 256;
                retVal += item;
            }

            return new BrInfoMaintenaceBlockDataValue(retVal, data);
        }
    }

    public class BrInfoMaintenaceBlockData
    {
        public int ID { get; }
        public bool IsEnable { get; }
        public BrInfoMaintenaceBlockDataValue Value { get; }

        public BrInfoMaintenaceBlockData(int id, bool isEnable, BrInfoMaintenaceBlockDataValue value)
        {
            this.ID = id;
            this.IsEnable = isEnable;
            this.Value = value;
        }
    }

    public class BrInfoMaintenaceBlockDataValue
    {
        public int Value { get; }

        public byte[] RawData { get; }

        public BrInfoMaintenaceBlockDataValue(int value, byte[] rawData)
        {
            this.Value = value;
            this.RawData = rawData;
        }
    }
}
